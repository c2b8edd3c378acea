/*
 * Declares an empty Job class in the data namespace, with no members.
 */
namespace data
{
	public class Job
	{
	}
}
