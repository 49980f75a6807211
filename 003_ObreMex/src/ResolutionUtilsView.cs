/*
 * StrangeIoC view whose Start only calls the base Start, adding no behaviour of its own.
 */
using strange.extensions.mediation.impl;

public class ResolutionUtilsView : View {

	protected override void Start() {
		base.Start();
	}
}
