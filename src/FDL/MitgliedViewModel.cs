/*
 * Plain property bag for one Mitglied: identifiers, display name, main text, logo, postal and
 * contact data and a contact person. Every property is a settable string without a default, so
 * unset fields stay null.
 */
namespace CMS.Data.ViewModels.FDL
{
    public class MitgliedViewModel
    {
        public string UserId { get; set; }
        public string FirstChar { get; set; }
        public string NameLang { get; set; }
        public string Haupttext { get; set; }
        public string LogoUrl { get; set; }
        public string Strasse { get; set; }
        public string Plz { get; set; }
        public string Ort { get; set; }
        public string Vorwahl { get; set; }
        public string Telefon { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string HomepageUrl { get; set; }
        public string Ansprechpartner { get; set; }
    }
}
