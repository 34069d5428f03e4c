/*
 * A view model that declares no properties or commands.
 */
namespace Renlelor.ViewModels
{
    public class AvisoViewModel
    {
    }
}
