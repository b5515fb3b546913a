/*
 * Pairs an image file name with its optional raw bytes.
 */
namespace CMS.Data.ViewModels;

public class ImageViewModel
{
	public string ImageName { get; set; } = "";

	public byte[]? ImageData { get; set; }
}
