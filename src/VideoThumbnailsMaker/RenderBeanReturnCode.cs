/*
 * Six return codes; Non_Processed is first and so the zero default.
 */
namespace VideoThumbnailsMaker
{
	public enum RenderBeanReturnCode
	{
		Non_Processed,
		Success,
		Skip,
		Aborted,
		Failed,
		ReadOnly
	}
}
