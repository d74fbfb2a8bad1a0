/*
 * Three choices of added information: JobTitle, JobCode or None.
 */
namespace DrawingManager
{
    public enum AddInfoEnum
	{
		JobTitle,
		JobCode,
		None
	}
}
