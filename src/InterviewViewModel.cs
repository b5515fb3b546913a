/*
 * Holds one interview question and its answer, both defaulting to empty.
 */
namespace CMS.Data.ViewModels;

public class InterviewViewModel
{
	public string Frage { get; set; } = "";

	public string Antwort { get; set; } = "";
}
