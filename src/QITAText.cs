/*
 * Holds one text's raw data and lazily derives tokens, a word-frequency table, a frequency array
 * by rank and a frequency-to-averaged-rank table, each cached until Invalidate or ClearCache drops
 * it. Tokens come from the assigned tokenizer or a generic one, and they are lemmatized when a
 * lemmatizer is assigned and the tokenizer does not already return lemmas; every later figure is
 * built from them. Index results are stored in ReadyResults and looked up by index name, so
 * ComputeIndex computes each index at most once per text until Invalidate clears them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRABEVIK.QITADataTypes;
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITAMorphoAnalyzers;

namespace DRABEVIK
{
	namespace QITAInterfaceImplementations
	{
		public class QITAText : IQITAText
		{
			/// <summary>
			/// Caches filled on first use and dropped together by ClearCache; each one is built
			/// from the one before it.
			/// </summary>
			private string[] p_Tokens;
			private QITAWordFrequencyTable p_WordFrequencyTable;
			private int[] p_Frequencies;
			private QITAPositiveArray p_FrequencyToAveragedRank;

			public QITAText()
			{
				Encoding = GetDefaultEncoding();
				ReadyResults = new List<IQITAResult>();
			}

			public string TextName { get; set; }
			public string TextData { get; set; }
			public string TextDescription { get; set; }
			public string TextFile { get; set; }
			public IQITAMorphologyAnalyzer AssignedLemmatizer { get; set; }
			public IQITAMorphologyAnalyzer AssignedPOSTagger { get; set; }
			public IQITAMorphologyAnalyzer AssignedTokenizer { get; set; }
			public string Encoding { get; set; }
			public List<IQITAResult> ReadyResults { get; set; }

			#region Content

			public bool LoadFromFile(string sFile, ref string sOutError)
			{
				try
				{
					// The encoding name is resolved by Encoding.GetEncoding; an unknown name
					// throws and is reported like a read error, leaving TextData, TextFile and the
					// results as they were.
					TextData = File.ReadAllText(sFile, System.Text.Encoding.GetEncoding(Encoding));
				}
				catch (Exception e)
				{
					sOutError = e.Message;
					return false;
				}
				TextFile = sFile;
				TextName = Path.GetFileName(sFile);
				// New content makes the cached tokens and the stored results stale.
				Invalidate();
				return true;
			}

			public bool ReLoadFile(string sEncodingName)
			{
				// The new name is kept even if the reload then fails.
				Encoding = sEncodingName;
				return ReLoadFile();
			}

			public bool ReLoadFile()
			{
				string sError = null;
				// Needs TextFile from an earlier successful LoadFromFile; the error text is
				// dropped and only the flag is returned.
				return LoadFromFile(TextFile, ref sError);
			}

			public string GetPreview()
			{
				return TextData.Length > 1000 ? TextData.Substring(0, 1000) : TextData;
			}

			public string GetDefaultEncoding()
			{
				return "utf-8";
			}

			public void Invalidate()
			{
				ClearCache();
				ReadyResults.Clear();
			}

			public void ClearContent()
			{
				Invalidate();
				TextData = null;
			}

			public bool ClearCache()
			{
				p_Tokens = null;
				p_WordFrequencyTable = null;
				p_Frequencies = null;
				p_FrequencyToAveragedRank = null;
				return true;
			}

			public void InitializeBeforeComputing()
			{
				// Builds the tokens, the frequency table and the frequency array in one go, before
				// indexes read them.
				GetFrequencyPositiveArray();
			}

			public void InitializeAfterPostProcessing()
			{
				Invalidate();
				InitializeBeforeComputing();
			}

			#endregion

			#region Results

			public IQITAResult AddResult(ref IQITAResult result)
			{
				ReadyResults.Add(result);
				return result;
			}

			public IQITAResult GetResultByIndex(ref Type index)
			{
				Type indexType = index;
				// Matches the exact runtime type of each result's index, not derived types; the
				// first match wins.
				return ReadyResults.FirstOrDefault(result => result.IndexReference.GetType() == indexType);
			}

			public IQITAResult GetResultByIndex<T>()
			{
				Type indexType = typeof(T);
				return GetResultByIndex(ref indexType);
			}

			public IQITAResult GetResultByIndex(ref string indexName)
			{
				string sName = indexName;
				// Looks results up by name, which is also the key ComputeIndex uses to avoid
				// recomputing.
				return ReadyResults.FirstOrDefault(result => result.IndexReference.IndexName == sName);
			}

			public bool IsIndexComputedAlready(ref IQITAIndex index, ref IQITAResult outResult)
			{
				string sName = index.IndexName;
				outResult = GetResultByIndex(ref sName);
				return outResult != null;
			}

			public IQITAResult ComputeIndex(ref IQITAIndex index)
			{
				IQITAResult result = null;
				if (IsIndexComputedAlready(ref index, ref result)) return result;
				IQITAText self = this;
				result = index.Calculate(ref self);
				return AddResult(ref result);
			}

			#endregion

			#region Tokens and frequencies

			public string[] Tokens()
			{
				if (p_Tokens == null)
				{
					IQITAMorphologyAnalyzer tokenizer = AssignedTokenizer ?? new GenericTokenizer();
					// Empty or null tokens are dropped before lemmatizing.
					IEnumerable<string> tokens = tokenizer.TokenizeText(TextData).Where(token => SharedHelpFunctions.StrIsAny(token));
					if (AssignedLemmatizer != null && !tokenizer.TokenizerReturnsLemmatizedTokens)
						tokens = tokens.Select(token => AssignedLemmatizer.LemmatizeWord(token));
					// ToArray runs the tokenizer and the lemmatizer once; the array is then kept
					// until ClearCache.
					p_Tokens = tokens.ToArray();
				}
				return p_Tokens;
			}

			public string[] Types()
			{
				return GetWordFrequencyTable().Words;
			}

			public int TokenCount()
			{
				return Tokens().Length;
			}

			public int TypeCount()
			{
				return GetWordFrequencyTable().Count;
			}

			public int N()
			{
				return TokenCount();
			}

			public int V()
			{
				return TypeCount();
			}

			public string GetWordOrLemmaLabel()
			{
				// The label names the first column of the frequency table.
				return AssignedLemmatizer != null || (AssignedTokenizer != null && AssignedTokenizer.TokenizerReturnsLemmatizedTokens) ? "Lemma" : "Word";
			}

			public QITAWordFrequencyTable GetWordFrequencyTable()
			{
				if (p_WordFrequencyTable == null)
				{
					p_WordFrequencyTable = new QITAWordFrequencyTable(GetWordOrLemmaLabel(), "Frequency");
					foreach (string token in Tokens())
						p_WordFrequencyTable.CountWord(token);
				}
				return p_WordFrequencyTable;
			}

			public int[] GetFrequencyPositiveArray()
			{
				// Positions start at rank 1, as f and GetTextTable read them; this class never
				// reads index 0.
				if (p_Frequencies == null) p_Frequencies = GetWordFrequencyTable().ValuesPositiveArray;
				return p_Frequencies;
			}

			/// <summary>
			/// Gets the frequency of the given rank (0 past the last rank).
			/// </summary>
			public long f(int index)
			{
				int[] frequencies = GetFrequencyPositiveArray();
				// With frequencies 5, 3, 1, 1: f(2) = 3 and f(5) = 0.
				return index < frequencies.Length ? frequencies[index] : 0;
			}

			/// <summary>
			/// Gets, for each frequency (starting at 1), the average of the ranks that have it (0 where none has).
			/// </summary>
			public QITAPositiveArray GetFrequencyToAveragedRankTable()
			{
				if (p_FrequencyToAveragedRank == null)
				{
					int[] frequencies = GetFrequencyPositiveArray();
					// Sized by the highest frequency, which is at rank 1. Each slot holds a boxed
					// double, 0 until a rank with that frequency sets it; an empty text gives an
					// empty table.
					object[] ranks = Enumerable.Repeat((object)0d, frequencies.Length > 1 ? frequencies[1] : 0).ToArray();
					// Ranks sharing a frequency follow one another: their average is that of the first and the last.
					int first = 1;
					for (int r = 1; r < frequencies.Length; r++)
					{
						// Trace for 5, 3, 1, 1: rank 1 stores 1 for frequency 5, rank 2 stores 2
						// for frequency 3, rank 3 is skipped because rank 4 shares its frequency,
						// and rank 4 stores (3 + 4) / 2 = 3.5 for frequency 1.
						if (r + 1 == frequencies.Length || frequencies[r + 1] != frequencies[r])
						{
							ranks[frequencies[r] - 1] = (first + r) / 2d;
							first = r + 1;
						}
					}
					p_FrequencyToAveragedRank = new QITAPositiveArray(ref ranks);
				}
				return p_FrequencyToAveragedRank;
			}

			public double FrequencyToRank(int frequency)
			{
				// Frequencies that no rank has give 0.
				return (double)GetFrequencyToAveragedRankTable().At(frequency);
			}

			public QITATextTable GetTextTable()
			{
				IQITAText self = this;
				QITATextTable table = new QITATextTable(ref self);
				string[] words = Types();
				table.PopulateAllColumnsRows(words.Length);
				for (int r = 1; r <= words.Length; r++)
				{
					string word = words[r - 1];
					// Without a POS tagger every row's type is UNKNOWN; the tagger is given the
					// table's words, which are lemmas when a lemmatizer is assigned.
					PartOfSpeechType wordType = AssignedPOSTagger != null ? AssignedPOSTagger.GetWordType(word) : PartOfSpeechType.UNKNOWN;
					// Row r carries rank r, the averaged rank of its frequency, the frequency and
					// the word, so tied words share one averaged rank.
					table.EditRow(r, r, FrequencyToRank((int)f(r)), f(r), word, wordType);
				}
				return table;
			}

			#endregion
		}
	}
}
