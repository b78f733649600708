namespace Singletons
{
    public class NoNeedCarLoad
    {
            public string state { get; set; }

}
}
