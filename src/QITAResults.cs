/*
 * Result types an index can return: an unknown placeholder, a number, a string, and a complex
 * result that holds a main value plus an extra complex value. Each passes its text and index
 * references to QITAResultBase and reports through IsComplex whether ComplexValue carries data.
 * Only the complex type returns true, and only it overrides ComplexValue and cell formatting.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DRABEVIK.QITAInterfaces;

namespace DRABEVIK
{
	namespace QITAInterfaceImplementations
	{
		public class QITAUnknownResult : QITAResultBase
		{
			public QITAUnknownResult(ref IQITAText textReference, ref IQITAIndex indexReference) : base(ref textReference, ref indexReference)
			{
			}

			public override bool IsComplex
			{
				get
				{
					return false;
				}
			}

			/// <summary>
			/// Reads always give "n/a", and the empty setter discards any assigned value.
			/// </summary>
			public override object Value
			{
				get
				{
					return "n/a";
				}
				set
				{
				}
			}
		}

		public class QITANumberResult : QITAResultBase
		{
			private object p_Value;

            public QITANumberResult(ref IQITAText textReference, ref IQITAIndex indexReference, object resultValue) : base(ref textReference, ref indexReference)
			{
				Value = resultValue;
			}

			/// <summary>
			/// Builds a result without text or index references, using the base's parameterless
			/// constructor.
			/// </summary>
			public QITANumberResult(object resultValue) : base()
			{
				Value = resultValue;
			}

			private bool CheckValue(ref object resultValue)
			{
                if (Versioned.IsNumeric(resultValue))
                    return true;
                else
                {
                    throw new Exception("QITANumberResult must hold type interpretable as a number.");
                }
			}

			public override bool IsComplex
			{
				get
				{
					return false;
				}
			}

			public override object Value
			{
				get
				{
					return p_Value;
				}
				set
				{
					p_Value = value;
				}
			}
		}

		public class QITAStringResult : QITAResultBase
		{
			private string p_Value;

            public QITAStringResult(ref IQITAText textReference, ref IQITAIndex indexReference, string resultValue) : base(ref textReference, ref indexReference)
			{
				Value = resultValue;
			}

			public override bool IsComplex
			{
				get
				{
					return false;
				}
			}

			public override object Value
			{
				get
				{
					return p_Value;
				}
				set
				{
					// The value goes through the Visual Basic string conversion, so a non-string
					// value is stored as its string form.
					p_Value = Conversions.ToString(value);
				}
			}
		}

		public class QITAComplexResult : QITAResultBase
		{
			private object p_Value;
			private object p_ComplexValue;

            /// <summary>
            /// Both values are assigned through their property setters and stored unchanged.
            /// </summary>
            public QITAComplexResult(ref IQITAText textReference, ref IQITAIndex indexReference, object resultValue, object complexResultValue) : base(ref textReference, ref indexReference)
			{
				Value = resultValue;
				ComplexValue = complexResultValue;

			}

			public override bool IsComplex
			{
				get
				{
					return true;
				}
			}

			public override object Value
			{
				get
				{
					return p_Value;
				}
				set
				{
					p_Value = value;
				}
			}

			public override object ComplexValue
			{
				get
				{
					return p_ComplexValue;
				}
				set
				{
					p_ComplexValue = value;
				}
			}

			#region Public

			/// <summary>
			/// If Value passes IsAny and its string form passes IsNumber, the number is rounded to
			/// six decimals, so 2.718281828 becomes 2.718282. Other values print with ToString, and
			/// a Value that fails IsAny shows "[...]".
			/// </summary>
			public override string ToCellString()
			{
				if (SharedHelpFunctions.IsAny(Value))
				{
					if (SharedHelpFunctions.IsNumber(Conversions.ToString(Value)))
					{
						return Math.Round(SharedHelpFunctions.ToNumber(Value), 6).ToString();
					}
					else
					{
						return Value.ToString();
					}
				}
				else
				{
					return "[...]";
				}
			}

			#endregion
		}
	}
}
