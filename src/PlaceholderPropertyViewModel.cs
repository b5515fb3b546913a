namespace CMS.Data.ViewModels;

using System;

/// <summary>
/// Holds one named placeholder setting as text and converts it on request.
/// </summary>
public class PlaceholderPropertyViewModel
{
	public string? Name { get; set; }

	public string? Value { get; set; }

	public string? DataType { get; set; }

	public T? GetValueAsType<T>()
	{
		try
		{
			// Conversion uses Convert.ChangeType; any exception yields default(T), so "12" as int
			// gives 12, while "abc" or a null Value as int gives 0.
			return (T?)Convert.ChangeType(Value, typeof(T));
		}
		catch
		{
			return default(T);
		}
	}
}
