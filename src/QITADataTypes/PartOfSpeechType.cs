namespace DRABEVIK.QITADataTypes
{
    public enum PartOfSpeechType
    {
        UNKNOWN,
        NOUN,
        ADJECTIVE,
        PRONOUN,
        NUMERAL,
        VERB,
        ADVERB,
        PREPOSITION,
        CONJUNCTION,
        PARTICLE,
        INTERJECTION
    }
}
