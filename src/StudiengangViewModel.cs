/*
 * Holds the display data and flags for one Studiengang entry. The only logic is StudgangKeys,
 * which merges the single key and the delimited key list into one list.
 */
namespace CMS.Data.ViewModels
{
    public class StudiengangViewModel
    {
        public int SgId { get; set; }
        public int? Id { get; set; }
        public string Titel { get; set; }
        public string Untertitel { get; set; }
        public string AlternativerTitel { get; set; }

        public bool Referenz { get; set; } = false;
        public bool Online { get; set; }
        public string ImageUrl2 { get; set; }
        public bool ShowInfomaterial { get; set; }
        public bool ShowLehrplan { get; set; }
        public bool ShowTermine { get; set; }
        public bool Lehrplan { get; set; }
        public int ArtStudiengangId { get; set; }
        public string ArtStudiengangTitle { get; set; }
        public string RouteUrl { get; set; }
        public bool Referenten { get; set; }
        public string Kurskey { get; set; }
        public string Kurskeys { get; set; }
        public bool IsHot { get; set; } = false;
        public bool IsNew { get; set; } = false;
        public bool IsPlanung { get; set; } = false;
        public string TeaserText { get; set; }
        public double? A1interessentStudiengangId { get; set; }
        public int? SpaltenLehrplan { get; set; }
        public bool? AlleTermineAnzeigen { get; set; }
        public string TitelMobil { get; set; }
        /// <summary>
        /// Nullable, yet it starts as false rather than null. The other explicit false initializers
        /// match the bool default anyway.
        /// </summary>
        public bool? UseDozentStandort { get; set; } = false;
        public string VariantenCodes { get; set; }

        /// <summary>
        /// Builds a new list on every get, so changes to it do not flow back into Kurskey or
        /// Kurskeys.
        /// </summary>
        public List<string> StudgangKeys
        {
            get
            {
                List<string> kurse = new();
                if (!string.IsNullOrWhiteSpace(Kurskey)) kurse.Add(Kurskey);

                if (!string.IsNullOrWhiteSpace(Kurskeys))
                {
                    // Splits on comma or semicolon and drops empty pieces, but does not trim or
                    // deduplicate. For example, Kurskey "A" and Kurskeys "B; C,,A" give ["A", "B",
                    // " C", "A"].
                    var keys = Kurskeys.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var key in keys)
                    {
                        kurse.Add(key);
                    }
                }
                return kurse;
            }
        }
    }
}
