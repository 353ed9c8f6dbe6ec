using System;
using DRABEVIK.QITAInterfaces;

namespace DRABEVIK
{
	namespace QITAInterfaceImplementations
	{
		public abstract class QITAIndexBase : IQITAIndex
		{
			private string p_IndexName;
			private string p_IndexAuthor;
			private string p_IndexDescription;
			private string p_IndexGroup;
			private bool p_IsSecondary;
			private bool p_HasComparableResults;

			#region IQITAIndex Members

			public string IndexName
			{
				get
				{
					return p_IndexName;
				}
			}
			public string IndexAuthor
			{
				get
				{
					return p_IndexAuthor;
				}
			}
			public string IndexDescription
			{
				get
				{
					return p_IndexDescription;
				}
			}
			public string IndexGroup
			{
				get
				{
					return p_IndexGroup;
				}
			}
			public bool IsSecondary
			{
				get
				{
					return p_IsSecondary;
				}
			}
			public bool HasComparableResults
			{
				get
				{
					return p_HasComparableResults;
				}
			}

			public abstract IQITAResult Calculate(ref IQITAText TextData);

			public virtual IQITAResult CalculateDiffusion(ref IQITAResult result)
			{
				IQITAText text = result.TextReference;
				IQITAIndex self = this;
				return new QITAUnknownResult(ref text, ref self);
			}

			public virtual IQITAResult CompareResults(ref IQITAResult result1, ref IQITAResult result2)
			{
				IQITAText text = result1.TextReference;
				IQITAIndex self = this;
				return new QITAUnknownResult(ref text, ref self);
			}
			#endregion

			#region Protected
			protected void SetIndexName(string sName)
			{
				p_IndexName = sName;
			}
			protected void SetIndexAuthor(string sAuthor)
			{
				p_IndexAuthor = sAuthor;
			}
			protected void SetIndexDescription(string sDescription)
			{
				p_IndexDescription = sDescription;
			}
			protected void SetIndexGroup(string sGroup)
			{
				p_IndexGroup = sGroup;
			}
			protected void SetIsSecondary(bool b)
			{
				p_IsSecondary = b;
			}
			protected void SetHasComparableResults(bool b)
			{
				p_HasComparableResults = b;
			}

			/// <summary>
			/// Gets the h-point of the rank-frequency list: the rank r where f(r) = r, or the point where the list crosses r = f(r).
			/// </summary>
			protected double GetHPoint(ref IQITAText text)
			{
				int i = 0;
				for (int r = 1; r <= text.V(); r++)
				{
					if (text.f(r) == r) return r;
					if (text.f(r) > r) i = r;
				}
				int j = i + 1;
				double fi = text.f(i);
				double fj = text.f(j);
				return (fi * j - fj * i) / (j - i + fi - fj);
			}

			/// <summary>
			/// Sums term(f(r), r) for r = iFrom ... iTo.
			/// </summary>
			protected double SumAllFrequencies(ref IQITAText text, int iFrom, int iTo, ref Func<double, int, double> term)
			{
				double sum = 0;
				for (int r = iFrom; r <= iTo; r++)
					sum += term(text.f(r), r);
				return sum;
			}

			/// <summary>
			/// Gets the value of another index on the text, reusing a result already computed.
			/// </summary>
			protected object GetIndexVal(ref IQITAText text, ref IQITAIndex index)
			{
				return text.ComputeIndex(ref index).Value;
			}
			#endregion
		}
	}
}
