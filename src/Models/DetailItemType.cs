/*
 * Eight detail item kinds, with default values from 0 (Events) to 7 (AboutThisApp).
 */
namespace IxvaVia.Models
{
    public enum DetailItemType
    {
        Events,
        Speakers,
        Maps,
        Comments,
        Entertainers,
        Sponsors,
        Committee,
        AboutThisApp
    }
}
