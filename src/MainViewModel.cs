using System.Threading.Tasks;

namespace FreeHandSQL
{
    /**
     * The main window's DataContext. Nothing binds to it yet, so there is no work to do when the
     * window has loaded.
     */
    class MainViewModel
    {
        public Task Initialize() => Task.CompletedTask;
    }
}
