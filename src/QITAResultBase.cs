/*
 * Base for index results that keeps the text and index a value came from and takes its name,
 * secondary flag and comparison from the index. Subclasses supply Value and IsComplex;
 * ComplexValue defaults to null and ignores assignments.
 */
using System;
using DRABEVIK.QITAInterfaces;

namespace DRABEVIK
{
	namespace QITAInterfaceImplementations
	{
		public abstract class QITAResultBase : IQITAResult
		{
			private IQITAText p_TextReference;
			private IQITAIndex p_IndexReference;

			public QITAResultBase(ref IQITAText textReference, ref IQITAIndex indexReference)
			{
				p_TextReference = textReference;
				p_IndexReference = indexReference;
			}

			/// <summary>
			/// A result that belongs to no text or index, such as a diffusion or a comparison.
			/// </summary>
			public QITAResultBase()
			{
				p_TextReference = null;
				p_IndexReference = null;
			}

			#region IQITAResult Members

			public abstract object Value { get; set; }

			public virtual object ComplexValue
			{
				get
				{
					return null;
				}
				set
				{
				}
			}

			public IQITAIndex IndexReference
			{
				get
				{
					return p_IndexReference;
				}
			}

			public IQITAText TextReference
			{
				get
				{
					return p_TextReference;
				}
			}

			public string ResultName
			{
				get
				{
					// Null when the result has no index.
					return p_IndexReference?.IndexName;
				}
			}

			public bool IsSecondary
			{
				get
				{
					// A result without an index is never secondary.
					return p_IndexReference != null && p_IndexReference.IsSecondary;
				}
			}

			public abstract bool IsComplex { get; }

			public virtual string ToCellString()
			{
				// Convert.ToString yields an empty string for a null Value.
				return Convert.ToString(Value);
			}

			public IQITAResult CompareWith(ref IQITAResult anotherResult)
			{
				IQITAResult self = this;
				// The comparison is done by this result's index, so it needs an index reference;
				// results built with the parameterless constructor have none.
				return IndexReference.CompareResults(ref self, ref anotherResult);
			}
			#endregion
		}
	}
}
