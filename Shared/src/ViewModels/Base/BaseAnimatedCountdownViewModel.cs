using System.Threading.Tasks;
using Xamarin.Forms;

namespace Shared.ViewModels.Base
{
    /// <summary>
    /// A bindable countdown view model that the page loads while it shows the countdown and
    /// unloads when it hides it.
    /// </summary>
    public abstract class BaseAnimatedCountdownViewModel : BindableObject
    {
        public abstract Task LoadAsync();
        public abstract Task UnloadAsync();
    }
}
