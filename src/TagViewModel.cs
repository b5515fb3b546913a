/*
 * Plain property bag pairing a tag id with its name and description.
 */
namespace CMS.Data.ViewModels
{
    public class TagViewModel
    {
        public int TagId { get; set; }
        public string TagName { get; set; }
        public string Beschreibung { get; set; }
    }
}
