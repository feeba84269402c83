/*
 * Adds an extension that lazily walks up an element's Parent chain, yielding ancestors one at a
 * time until a null parent ends the sequence.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace LoginModule
{
    public static class ElementExtensions
    {
        public static IEnumerable<Element> AllParents(this Element element)
        {
            var parent = element;
            while (true) {
                parent = parent.Parent;
                if (parent == null) {
                    yield break;
                }
                yield return parent;
            }
        }
    }
}
