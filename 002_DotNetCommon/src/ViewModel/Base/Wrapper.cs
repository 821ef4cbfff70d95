namespace DotNetCommon.ViewModel.Base
{
    /// <summary>
    /// Holds a value by reference, so that one holder can hand a value it learns later to another.
    /// </summary>
    public class Wrapper<T>
    {
        public Wrapper(T value)
        {
            Value = value;
        }

        public T Value { get; set; }
    }
}
