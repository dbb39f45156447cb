namespace ETModel
{
    /// <summary>
    /// A static method of the hot-update code, ready to run.
    /// </summary>
    public interface IStaticMethod
    {
        void Run();
    }
}
