/*
 * Plain data holders: a category with title styling, background color, height and image entries,
 * each holding an image URL, styled title and description, and OnUrlComm.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Tortarex
{
    public class ecProdCategory
    {
        public string title;
        public string titleColor;
        public int titleSize;
        public string bgColor;
        public int HeightRequest;
        /// <summary>
        /// Starts empty, so entries can be added without a null check.
        /// </summary>
        public List<ecProdCategoryImage> Images = new List<ecProdCategoryImage>();
    }

    public class ecProdCategoryImage
    {
        public string imgUrl;
        public string title;
        public string titleColor;
        public int titleSize;
        public string description;
        public string descriptionColor;
        public int descriptionSize;
        public string OnUrlComm;
    }
}
