/*
 * Plain property bag linking a user to one Plattform within a Bereich, as deserialized by
 * GetUserBereichPlattformen.
 */
namespace CMS.Data.ViewModels
{
    public class UserPlattformBereichViewModel
    {
        public int PlattformId { get; set; }
        public int BereichsId { get; set; }
        public string Plattform { get; set; }
        public int UserId { get; set; }
    }
}
