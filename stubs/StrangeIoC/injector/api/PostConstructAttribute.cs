// Replacement of StrangeIoC: [PostConstruct] marks a method called once the injector has filled the object.
using System;

[AttributeUsage(AttributeTargets.Method, Inherited = true)]
public class PostConstructAttribute : Attribute
{
}
