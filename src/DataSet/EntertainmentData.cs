using System.Collections.Generic;

namespace IxvaVia.DataSet
{
    /// <summary>
    /// The entertainment art, by image name; ImageCellView shows each name as its picture.
    /// </summary>
    public static class EntertainmentData
    {
        public static List<string> list = new List<string>
        {
            "art_storytelling.jpg",
            "art_poetry.jpg",
            "art_mural.jpg",
        };
    }
}
