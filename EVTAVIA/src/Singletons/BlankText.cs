namespace Singletons
{
    /// <summary>The absent text: the name of an unnamed argument, the text of a missing exception.</summary>
    public static class BlankText
    {
        public const string Text = null;
    }
}
