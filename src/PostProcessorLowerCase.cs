using DRABEVIK.QITAInterfaces;

namespace DRABEVIK
{
	namespace QITAInterfaceImplementations
	{
		public class PostProcessorLowerCase : QITAPostProcessorBase
		{
			public PostProcessorLowerCase()
			{
				SetInfo("Lower case", "Turns the whole text to lower case.", "Text");
			}

			public override bool PostProcess(ref IQITAText text)
			{
				text.TextData = text.TextData.ToLower();
				return true;
			}
		}
	}
}
