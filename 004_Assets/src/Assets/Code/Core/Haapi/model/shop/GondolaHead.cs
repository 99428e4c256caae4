/*
 * Data holder for a featured shop panel: images, home and main flags, link, name and id.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class GondolaHead
    {
        public List<Image> image;
        public bool home;
        public bool main;
        public string link;
        public string name;
        public int id;
    }
}
