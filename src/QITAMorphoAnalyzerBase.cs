/*
 * Defines an abstract base for morphology analyzer plugins. It holds descriptive metadata and
 * capability flags behind read-only public properties, which derived classes fill through
 * protected setters. Derived classes supply dependency checking, initialization, lemmatization,
 * part-of-speech lookup, meaningful-word detection and tokenization. One initialization flag is
 * shared: InitOK sets it, ThrowInitError clears it and throws, and CheckIfInitialized throws while
 * it is clear. Unknown lemmas are marked by wrapping the input in a bracket form that
 * IsLemmaUnknown recognizes.
 */
using System;
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITADataTypes;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DRABEVIK
{
	namespace QITAInterfaceImplementations
	{
		public abstract class QITAMorphoAnalyzerBase : IQITAMorphologyAnalyzer
		{
			private string p_AnalyzerName;
			private string p_AnalyzerDescription;
			private string p_AnalyzerAuthor;
			private string p_AnalyzerLanguage;
			private string p_PluginRequisites;
			private string p_PluginVersion;
			private int p_AnalyzerScore;
			private bool p_HasLemmatizationAbility;
			private bool p_HasPosTaggerAbility;
			private bool p_HasTokenizerAbility;
			private bool p_HasMeaningfulWordDetectionAbility;
			private bool p_TokenizerReturnsLemmatizedTokens;
			private string p_QITAImplementationAuthor;
			/// <summary>
			/// Read and written only through the protected Initialized property; it stays false
			/// from construction until InitOK runs.
			/// </summary>
			private bool p_Initialized;

            /// <summary>
            /// Starts with every text field null, a score of 0, all abilities off and the analyzer
            /// uninitialized, so a subclass must call the setters and InitOK to become usable.
            /// </summary>
            public QITAMorphoAnalyzerBase()
			{
				p_AnalyzerName = null;
				p_AnalyzerDescription = null;
				p_AnalyzerAuthor = null;
				p_AnalyzerLanguage = null;
				p_PluginRequisites = null;
				p_PluginVersion = null;
				p_AnalyzerScore = 0;
				p_HasLemmatizationAbility = false;
				p_HasPosTaggerAbility = false;
				p_HasTokenizerAbility = false;
				p_HasMeaningfulWordDetectionAbility = false;
				p_TokenizerReturnsLemmatizedTokens = false;
				p_QITAImplementationAuthor = null;
				p_Initialized = false;

			}


			#region IQITAMorphologyAnalyzer Members

			public string AnalyzerName
			{
				get
				{
					return p_AnalyzerName;
				}
			}//AnalyzerName;
			public string AnalyzerDescription
			{
				get
				{
					return p_AnalyzerDescription;
				}
			}//AnalyzerDescription
			public string AnalyzerAuthor
			{
				get
				{
					return p_AnalyzerAuthor;
				}
			}
			public string AnalyzerTargetLanguage
			{
				get
				{
					return p_AnalyzerLanguage;
				}
			}
			public int AnalyzerScore
			{
				get
				{
					return p_AnalyzerScore;
				}
			}
			public bool HasLemmatizationAbility
			{
				get
				{
					return p_HasLemmatizationAbility;
				}
			}
			public bool HasPosTaggingAbility
			{
				get
				{
					return p_HasPosTaggerAbility;
				}
			}
			public bool HasMeaningfulWordDetection
			{
				get
				{
					return p_HasMeaningfulWordDetectionAbility;
				}
			}
			public bool HasTokenizerAbility
			{
				get
				{
					return p_HasTokenizerAbility;
				}
			}
			/// <summary>
			/// Set separately through SetTokenizerReturnsLemmatizedTokens; SetAnalyzerAbilities
			/// leaves it unchanged.
			/// </summary>
			public bool TokenizerReturnsLemmatizedTokens
			{
				get
				{
					return p_TokenizerReturnsLemmatizedTokens;
				}
			}
			public string PluginRequisites
			{
				get
				{
					return p_PluginRequisites;
				}
			}//PluginRequisites
			/// <summary>
			/// Returns the value stored by SetPluginAuthor, which is kept apart from AnalyzerAuthor
			/// and SetAnalyzerAuthor.
			/// </summary>
			public string PluginAuthor
			{
				get
				{
					return p_QITAImplementationAuthor;
				}
			}
			public string PluginVersion
			{
				get
				{
					return p_PluginVersion;
				}
			}

			/// <summary>
			/// Returns a success flag and passes status text back through outStatus.
			/// </summary>
			public abstract bool CheckDependencies(ref string outStatus);


			public abstract bool Initialize();

			public abstract string LemmatizeWord(string sWord);
			public abstract PartOfSpeechType GetWordType(string sWord);
			public abstract bool IsWordMeaningful(string sWord);
			public abstract string[] TokenizeText(string sText);
			#endregion

			#region Protected
			protected bool Initialized
			{
				get
				{
					return p_Initialized;
				}
				set
				{
					p_Initialized = value;
				}
			}
			protected void SetAnalyzerName(string sName)
			{
				p_AnalyzerName = sName;
			}
			protected void SetAnalyzerLanguage(string sLanguage)
			{
				p_AnalyzerLanguage = sLanguage;
			}
			protected void SetAnalyzerDescription(string sDescription)
			{
				p_AnalyzerDescription = sDescription;
			}

			protected void SetAnalyzerAuthor(string sAuthor)
			{
				p_AnalyzerAuthor = sAuthor;
			}
			/// <summary>
			/// Arguments run lemmatization, POS tagging, tokenizer, meaningful-word; each one lands
			/// in its matching field even though the assignments below are in a different order.
			/// </summary>
			protected void SetAnalyzerAbilities(bool bHasLemmatizationAbility, bool bHasPOSTaggingAbility, bool bHasTokenizerAbility, bool bHasMeaningfulWordDetection)
			{
				p_HasLemmatizationAbility = bHasLemmatizationAbility;
				p_HasPosTaggerAbility = bHasPOSTaggingAbility;
				p_HasMeaningfulWordDetectionAbility = bHasMeaningfulWordDetection;
				p_HasTokenizerAbility = bHasTokenizerAbility;
			}
			protected void SetTokenizerReturnsLemmatizedTokens(bool b)
			{
				p_TokenizerReturnsLemmatizedTokens = b;
			}

			protected void SetAnalyzerScore(int score)
			{
				p_AnalyzerScore = score;
			}
			protected void SetPluginRequisites(string s)
			{
				p_PluginRequisites = s;
			}
			protected void SetPluginAuthor(string sAuthor)
			{
				p_QITAImplementationAuthor = sAuthor;
			}
			protected void SetPluginVersion(string sVersionInfo)
			{
				p_PluginVersion = sVersionInfo;
			}

			/// <summary>
			/// If no name was set, the null name concatenates as empty text in the message.
			/// </summary>
			protected void CheckIfInitialized()
			{
				if (Initialized == false)
				{
					throw new Exception("Using " + AnalyzerName + " lemmatizer without proper initialization!");
				}

			}

			/// <summary>
			/// Clears the flag before throwing, so a failed re-initialization leaves the analyzer
			/// rejected by CheckIfInitialized. The "Reason" line is added only when
			/// SharedHelpFunctions.IsAny(e) is true; otherwise the conditional yields null, which
			/// adds nothing. This method never returns normally.
			/// </summary>
			protected void ThrowInitError(string sProblem, ref Exception e)
			{
				Initialized = false;
				bool f = SharedHelpFunctions.IsAny(e);
				throw new Exception(AnalyzerName + " could not be initialized. " + Environment.NewLine + "Problem: " + sProblem + Environment.NewLine + (f ? "Reason: " + e.Message : null));
			}

			/// <summary>
			/// Returns true so a derived Initialize can end with "return InitOK();".
			/// </summary>
			protected bool InitOK()
			{
				Initialized = true;
				return true;
			}

			/// <summary>
			/// For example, "house" becomes "[:house?]".
			/// </summary>
			public string MakeUnknownLemmaOutput(string sInput)
			{
				return "[:" + sInput + "?]";
			}

			/// <summary>
			/// The pattern is unanchored, so it also matches when the marker sits inside longer
			/// text, as in "a[:b?]c". A null argument makes Regex.IsMatch throw.
			/// </summary>
			public bool IsLemmaUnknown(string sLemma)
			{
				return System.Text.RegularExpressions.Regex.IsMatch(sLemma, "\\[:.*\\?]");
			}
			#endregion

		}
	}
}
