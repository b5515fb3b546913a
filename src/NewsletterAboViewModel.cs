/*
 * Holds one newsletter subscription: person, email, active flag, subscription date and the double
 * opt-in state with its key and send date.
 */
namespace CMS.Data.ViewModels;

using System;

public class NewsletterAboViewModel
{
	public int ID { get; set; }
	public string? Vorname { get; set; }
	public string? Name { get; set; }
	public string? EMail { get; set; }
	public string? Anrede { get; set; }
	public int? InteressiertAn { get; set; }
	public bool Aktiv { get; set; }
	public DateTime? Datum { get; set; }
	public bool? DOI { get; set; }
	/// <summary>
	/// DOIKey and DOIVersanddatum are nullable and stay unset until a caller fills them.
	/// </summary>
	public Guid? DOIKey { get; set; }
	public DateTime? DOIVersanddatum { get; set; }
	public string? Table { get; set; }
	/// <summary>
	/// EMailAlt is a separate field; nothing here copies EMail into it.
	/// </summary>
	public string? EMailAlt { get; set; }
}
