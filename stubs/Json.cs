// Stand-in for the JSON library (Json) whose reader Module1 scans with: the reader's state, its
// character and token reading, comments, errors and the value iterator, written from its calls.
using System.Runtime.InteropServices;

namespace Json
{
    internal enum CommentPlacement
    {
        commentBefore,
        commentAfterOnSameLine
    }

    internal struct Features
    {
        internal bool allowComments_;
        internal bool strictRoot_;
        internal bool allowDroppedNullPlaceholders_;
        internal bool allowNumericKeys_;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct Value
    {
    }

    internal unsafe struct ValueIteratorBase
    {
        internal Value* current_;
    }

    internal struct ValueIterator
    {
        internal ValueIteratorBase _base;
    }

    /// <summary>
    /// The stack of values being read, its top last.
    /// </summary>
    internal unsafe struct NodeStack
    {
        internal Value** _Myfirst;
        internal uint _Mysize;
    }

    internal unsafe struct Reader
    {
        internal enum TokenType
        {
            tokenEndOfStream,
            tokenObjectBegin,
            tokenObjectEnd,
            tokenArrayBegin,
            tokenArrayEnd,
            tokenString,
            tokenNumber,
            tokenTrue,
            tokenFalse,
            tokenNull,
            tokenArraySeparator,
            tokenMemberSeparator,
            tokenComment,
            tokenError
        }

        internal struct Token
        {
            internal TokenType type_;
            internal sbyte* start_;
            internal sbyte* end_;
        }

        internal struct ErrorInfo
        {
            internal std.basic_string message_;
        }

        internal Features features_;
        internal sbyte* end_;
        internal sbyte* current_;
        internal sbyte* lastValueEnd_;
        internal bool collectComments_;
        internal NodeStack nodes_;
        internal sbyte* commentBegin_;
        internal sbyte* commentEnd_;
        internal CommentPlacement commentPlacement_;
        internal int errorCount_;
        internal Token errorToken_;
        internal std.basic_string* errorMessage_;
    }
}

internal partial class Module1
{
    internal static unsafe sbyte GetNextChar(Json.Reader* reader)
    {
        return reader->current_ == reader->end_ ? (sbyte)0 : *reader->current_++;
    }

    /// <summary>
    /// Reads one token after white space, comments included; a token that does not read to its
    /// end is an error token.
    /// </summary>
    internal static unsafe void ReadTokenRaw(Json.Reader* reader, Json.Reader.Token* token)
    {
        while (reader->current_ != reader->end_ && (*reader->current_ == ' ' || *reader->current_ == '\t' || *reader->current_ == '\r' || *reader->current_ == '\n'))
        {
            reader->current_++;
        }
        token->start_ = reader->current_;
        sbyte c = GetNextChar(reader);
        bool ok = true;
        switch ((char)c)
        {
            case '{': token->type_ = Json.Reader.TokenType.tokenObjectBegin; break;
            case '}': token->type_ = Json.Reader.TokenType.tokenObjectEnd; break;
            case '[': token->type_ = Json.Reader.TokenType.tokenArrayBegin; break;
            case ']': token->type_ = Json.Reader.TokenType.tokenArrayEnd; break;
            case ',': token->type_ = Json.Reader.TokenType.tokenArraySeparator; break;
            case ':': token->type_ = Json.Reader.TokenType.tokenMemberSeparator; break;
            case '\0': token->type_ = Json.Reader.TokenType.tokenEndOfStream; break;
            case '"':
                token->type_ = Json.Reader.TokenType.tokenString;
                ok = ReadStringBody(reader);
                break;
            case '/':
                token->type_ = Json.Reader.TokenType.tokenComment;
                ok = TryReadComment(reader);
                break;
            case '-': case '0': case '1': case '2': case '3': case '4':
            case '5': case '6': case '7': case '8': case '9':
                token->type_ = Json.Reader.TokenType.tokenNumber;
                ReadNumber(reader);
                break;
            case 't':
                token->type_ = Json.Reader.TokenType.tokenTrue;
                ok = MatchRest(reader, "rue");
                break;
            case 'f':
                token->type_ = Json.Reader.TokenType.tokenFalse;
                ok = MatchRest(reader, "alse");
                break;
            case 'n':
                token->type_ = Json.Reader.TokenType.tokenNull;
                ok = MatchRest(reader, "ull");
                break;
            default: ok = false; break;
        }
        if (!ok)
        {
            token->type_ = Json.Reader.TokenType.tokenError;
        }
        token->end_ = reader->current_;
    }

    static unsafe bool MatchRest(Json.Reader* reader, string rest)
    {
        if (reader->end_ - reader->current_ < rest.Length)
        {
            return false;
        }
        for (int i = 0; i < rest.Length; i++)
        {
            if (reader->current_[i] != rest[i])
            {
                return false;
            }
        }
        reader->current_ += rest.Length;
        return true;
    }

    /// <summary>
    /// After "/*": reads through the closing "*/"; false when the input ends first.
    /// </summary>
    internal static unsafe bool ReadCStyleComment(Json.Reader* reader)
    {
        while (reader->current_ != reader->end_)
        {
            sbyte c = GetNextChar(reader);
            if (c == '*' && reader->current_ != reader->end_ && *reader->current_ == '/')
            {
                break;
            }
        }
        return GetNextChar(reader) == '/';
    }

    /// <summary>
    /// After "//": reads through the end of the line ("\n", "\r" or "\r\n") or of the input.
    /// </summary>
    internal static unsafe bool ReadCppStyleComment(Json.Reader* reader)
    {
        while (reader->current_ != reader->end_)
        {
            sbyte c = GetNextChar(reader);
            if (c == '\n')
            {
                break;
            }
            if (c == '\r')
            {
                if (reader->current_ != reader->end_ && *reader->current_ == '\n')
                {
                    GetNextChar(reader);
                }
                break;
            }
        }
        return true;
    }

    /// <summary>
    /// Only the span and placement of the last comment are kept here. The library's reader stores a
    /// same-line comment on the last value and otherwise keeps it for the next value.
    /// </summary>
    internal static unsafe void AddComment(Json.Reader* reader, sbyte* begin, sbyte* end, Json.CommentPlacement placement)
    {
        reader->commentBegin_ = begin;
        reader->commentEnd_ = end;
        reader->commentPlacement_ = placement;
    }

    /// <summary>
    /// Keeps only a count and the last token and message, and ignores extra. The library's reader
    /// adds each error to its list and returns false.
    /// </summary>
    internal static unsafe void AddError(Json.Reader* reader, std.basic_string* message, Json.Reader.Token* token, sbyte* extra)
    {
        reader->errorCount_++;
        reader->errorToken_ = *token;
        reader->errorMessage_ = message;
    }

    /// <summary>
    /// Reads tokens until one of the given type or the end of the input.
    /// </summary>
    internal static unsafe bool SkipUntilToken(Json.Reader* reader, Json.Reader.TokenType skipUntilToken)
    {
        Json.Reader.Token skip;
        do
        {
            ReadNextToken(reader, &skip);
        }
        while (skip.type_ != skipUntilToken && skip.type_ != Json.Reader.TokenType.tokenEndOfStream);
        return skip.type_ == skipUntilToken;
    }

    internal static unsafe Json.Value** TopValue(Json.NodeStack* nodes)
    {
        return nodes->_Myfirst + nodes->_Mysize - 1;
    }

    internal static unsafe sbyte GetDecimalPoint()
    {
        return *localeconv()->decimal_point;
    }

    internal static unsafe void ValueIteratorAdvance(Json.ValueIteratorBase* iterator)
    {
        iterator->current_++;
    }

    internal static unsafe Json.Value* ValueIteratorDeref(Json.ValueIteratorBase* iterator)
    {
        return iterator->current_;
    }

    internal static unsafe bool ValueIteratorIsEqual(Json.ValueIteratorBase* iterator, Json.ValueIteratorBase* other)
    {
        return iterator->current_ == other->current_;
    }
}
