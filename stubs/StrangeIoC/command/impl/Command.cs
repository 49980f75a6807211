// Replacement of StrangeIoC: a command, made and injected for each dispatch of its signal; Retain keeps it running until Release, Fail stops its sequence.
using System;

namespace strange.extensions.command.impl
{
	public class Command
	{
		internal Action<Command> done;
		internal bool retained, finished, failed;

		public virtual void Execute()
		{
		}

		public void Retain()
		{
			retained = true;
		}

		public void Release()
		{
			retained = false;
			Finish();
		}

		public void Fail()
		{
			failed = true;
			Release();
		}

		internal void Finish()
		{
			if (retained || finished) return;
			finished = true;
			if (done != null) done(this);
		}
	}
}
