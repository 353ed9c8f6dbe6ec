/*
 * Declares a named, grouped text post-processor with initialization and by-reference text
 * processing.
 */
namespace DRABEVIK.QITAInterfaces
{
	public interface IQITATextPostProcessors
	{
		string Name { get; }
		string Description { get; }
		string Group { get; }
		bool InitializePostProcessor();
		bool PostProcess(ref IQITAText text);
	}
}
