/*
 * Plain property bag for one Kurs item: identifiers, title, Bildungsziel, ranking, FirstChar and
 * an AZAV flag, with no logic.
 */
namespace CMS.Data.ViewModels.FDL
{
   public class KursItemViewModel
    {
        public string IdKurs { get; set; }
        public string UserId { get; set; }
        public string Title { get; set; }
        public string ZielId { get; set; }
        public string Bildungsziel { get; set; }
        public int Ranking { get; set; }
        public string FirstChar { get; set; }
        public bool AZAV { get; set; }
    }
}
