namespace ObreMex.SuperInvoke
{
    /// <summary>
    /// Groups SuperInvoke calls so that they can be killed together; each instance is its own tag.
    /// </summary>
    public sealed class SuperInvokeTag
    {
        internal SuperInvokeTag()
        {
        }
    }
}
