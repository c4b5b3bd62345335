/*
 * Plain data classes that describe content pages. A PageViewModel holds an id, a title, a page
 * type and lists of Element items and phone numbers. Each Element carries the fields for one
 * content piece, such as text, a link, an email address with subject, an image number or a target
 * page id.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;

namespace BeltaTro.Droid.Model
{
    public class PageViewModel
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them at once. Type is set
        /// to Standard, which is also the enum's zero value.
        /// </summary>
        public PageViewModel()
        {
            Elements = new List<Element>();
            PhoneNumbers = new List<string>();
            Type = PageType.Standard;
        }
        public int Id { get; set; }
        public string Title { get; set; }
        public PageType Type { get; set; }
        public List<Element> Elements { get; set; }
        public List<string> PhoneNumbers { get; set; }
    }

    public class Element
    {
        public Element()
        {
            // FindPhone starts true for every new element, so a caller has to clear it explicitly.
            FindPhone = true;
        }

        public ElementType Type { get; set; }
        public string Text { get; set; }
        public string Uri { get; set; }
        public string Email { get; set; }
        public string Subject { get; set; }
        public bool FindPhone { get; set; }
        public int Image { get; set; }
        public int ToPage { get; set; }
    }

    public enum ElementType
    {
        Leader,
        Paragraph,
        Image,
        Link
    }

    public enum PageType
    {
        Standard,
        Map,
        Report,
        Image,
        Phone
    }
}
