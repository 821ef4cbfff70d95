using EngineLib;

namespace DotNetCommon.ViewModel.Base
{
    /// <summary>
    /// A physical device of the engine as a list entry; a null device stands for a placeholder
    /// entry such as "no device".
    /// </summary>
    public class ViewModelItemIPhysicalDevice : ViewModelItem<IPhysicalDevice>
    {
        public ViewModelItemIPhysicalDevice(string name, IPhysicalDevice value)
            : base(name, value)
        {
        }

        public ViewModelItemIPhysicalDevice(int translationId, IPhysicalDevice value)
            : base(translationId, value)
        {
        }
    }
}
