/*
 * Placeholder index that carries only a name and the group "Frequency Structure Indexes";
 * calculation, diffusion and comparison all return null instead of a result.
 */
using DRABEVIK;
using DRABEVIK.QITAInterfaces;

namespace DRABEVIK
{
	namespace QITAInterfaceImplementations
	{
		public class QITADummyIndex : QITAIndexBase
		{
			public QITADummyIndex(string sName)
			{
				SetIndexName(sName);
				SetIndexGroup("Frequency Structure Indexes");
			}

			/// <summary>
			/// Callers receive null here rather than a result object.
			/// </summary>
			public override IQITAResult Calculate(ref IQITAText TextData)
			{
				return null;
			}

			public override IQITAResult CalculateDiffusion(ref IQITAResult result)
			{
				return null;
			}

			public override IQITAResult CompareResults(ref IQITAResult result1, ref IQITAResult result2)
			{
				return null;
			}

		}


	}
}
