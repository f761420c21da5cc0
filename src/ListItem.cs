/*
 * Holds a display text paired with a value, both settable strings.
 */
using System.Web;

namespace DeleteUpdateItemsDb.Models
{
    public class ListItem
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }
}
