namespace CMS.Data.Enums;
/// <summary>
/// Values are explicit and non-contiguous, so they are likely persisted or exchanged; never
/// renumber or reuse a value.
/// </summary>
public enum CmsUnterBereiche
{
    Jobangebote = 1,
    Newsletter = 3,
    /// <summary>
    /// Aktuell = Meldungseditor alt (alter Code)
    /// </summary>
    MeldungsEditor= 4,
    Jobaktuell = 5,
    Partner = 6,
    Jobalarm = 7,
    /// <summary>
    /// Declaration order does not match numeric order; add new members by value, not position.
    /// </summary>
    PlattformEinstellungen = 39,
    Seiteneditor = 21,
    FAQ = 22,
    Referenzen = 23,
    Berechtigungen = 26,
    Referenten = 28,
    Webeinstellungen = 31,
    Ansprechpartner = 33,
    Downloads = 35,
    Dateimanager = 38,
    Weiterleitungen = 41
}

public enum ItemTypes
{
    Pdf = 1,
    Extern = 2,
    Intern = 3,
    Word = 4,
    Image = 5,
    Lehrplan= 6,
    Referenten =7,
    Termine = 8,
    Lehrganginfos =9,
    Anmeldung =10,
    Faq =11,
    Studienbeschreibung =12,
    Dozenten =13,
    Self =14,
    Downloads=15,
    Ansprechpartner=16,
    Fachbeirat =17,
    YouTube =18
}

/// <summary>
/// Numbering starts at 3 with gaps, so a zero or unlisted value cast to this enum is not a defined
/// member.
/// </summary>
public enum LernortAsEnum
{
    Seminar = 5,
    Webinar = 4,
    Präsenzphase = 6,
    OnineTutorium = 7,
    Studienheft = 3,
    OnlineVorlesung = 8,
    ELearning = 9,
    Podcast = 13
}

/// <summary>
/// Kurs shares its ID with its landing page, so the numeric value must stay in step with that
/// mapping.
/// </summary>
public enum PageTypeAsEnum
{
    /// <summary>
    /// Eine Landingpage ist ein Kurs
    /// Kurs und Landingpage haben den selben ID
    /// </summary>
    Kurs = 2,

    Freetext = 30,

    /// <summary>
    /// 1) Auf diese Seiten wird nur verwiesen, keine eigene Landingpage
    /// 2) Link auf Menuitem
    /// </summary>
    Menu = 3,

    /// <summary>
    /// Startseite
    /// </summary>
    Root = 4,

    /// <summary>
    /// Externer Link in der Menüführung
    /// </summary>
    HyperLink = 6,

    /// <summary>
    /// Trennlinie in der Menüführung
    /// </summary>
    Separator = 9,

    News = 10,

    /// <summary>
    /// Hauptseite Angebot Studium
    /// Landingpage 1 (im neuen system)
    /// </summary>
    LandingPage = 11,

    Fachbereichsseite = 12,
    LandingPage2 = 13,
    LandingPage3 = 14,
    LandingPage4 = 15,
    LandingPage5 = 16,

    /// <summary>
    /// Individuelle Landingpage, aktuell im FR6-Relaunch von Subseiten der landinpage1 genutzt
    /// </summary>
    CustomPage = 99,

    /// <summary>
    /// (für Menügruppen)
    /// </summary>
    Navigationsseite = 100,

    /// <summary>
    /// Für Aktionsvorlagen
    /// </summary>
    Aktion = 17,

    /// <summary>
    /// Für Unterzeiteiteiner Kachel
    /// FR6
    /// </summary>
    Rubrik = 70
}
