/*
 * Immutable item data with a name, a description and an optional colour string that stays null
 * when omitted.
 */
namespace ButtonGroup
{
    public class Item
    {
        public Item(string name, string description, string color = null)
        {
            Name = name;
            Description = description;
            Color = color;
        }

        public string Name { get; }

        public string Color { get; }

        public string Description { get; }
    }
}
