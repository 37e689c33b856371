/*
 * Contract with one parameterless Get method that returns a string.
 */
using Xamarin.Forms;

namespace IxvaVia.Interfaces
{
    public interface IBaseUrl
    {
        string Get();
    }
}
