/*
 * Holds one contact person's record as plain settable properties: name, salutation, job, contact
 * details, description, company, address, photo and grouping. Every string defaults to empty, so
 * only an explicit null assignment makes one null; the photo bytes are the only nullable member.
 */
namespace CMS.Data.ViewModels;

public class AnsprechpartnerViewModel
{
	public int IdAp { get; set; }

	public bool Freigegeben { get; set; }

	public bool IsBeschreibung { get; set; }

	public int PlattformId { get; set; }

	public string Anrede { get; set; } = string.Empty;

	public string Vorname { get; set; } = string.Empty;

	public string Name { get; set; } = string.Empty;

	public string Taetigkeit { get; set; } = string.Empty;

	public string Email { get; set; } = string.Empty;

	public string Telefon { get; set; } = string.Empty;

	public string Beschreibung { get; set; } = string.Empty;

	/// <summary>
	/// The raw photo bytes sit beside the separate IsFoto flag and Fotoname; nothing here ties the
	/// three together, so a flag can be true while Foto is null.
	/// </summary>
	public byte[]? Foto { get; set; }

	public string Fotoname { get; set; } = string.Empty;

	public bool IsFoto { get; set; }

	public int Ranking { get; set; }

	public string Firma { get; set; } = string.Empty;

	public string Internet { get; set; } = string.Empty;

	public string Adresse { get; set; } = string.Empty;

	/// <summary>
	/// IsAdresse is set on its own and is not derived from whether Adresse is empty.
	/// </summary>
	public bool IsAdresse { get; set; }

	public string Gruppe { get; set; } = string.Empty;
}
