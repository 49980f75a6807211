// Replacement of StrangeIoC: [Inject] marks a property the injector fills from the context's bindings.
using System;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
public class InjectAttribute : Attribute
{
}
