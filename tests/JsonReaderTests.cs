using System.Text;
using Xunit;

namespace Security.Tests
{
    public unsafe class JsonReaderTests
    {
        static Json.Reader ReaderOver(byte* text, int length)
        {
            Json.Reader reader = default;
            Module1.CreateDefaultFeatures(&reader.features_);
            reader.current_ = (sbyte*)text;
            reader.end_ = (sbyte*)text + length;
            reader.collectComments_ = true;
            return reader;
        }

        [Fact]
        public void ReadNumberStopsOnTheFirstCharacterAfterTheNumber()
        {
            fixed (byte* text = Encoding.ASCII.GetBytes("12.5e+3,"))
            {
                Json.Reader reader = ReaderOver(text, 8);
                // Skips the first digit, which ReadTokenRaw would already have read.
                reader.current_++;

                Module1.ReadNumber(&reader);

                // "12.5e+3" is 7 characters, so reading stops on the comma at index 7.
                Assert.Equal(7, reader.current_ - (sbyte*)text);
            }
        }

        [Fact]
        public void ReadStringBodyEndsAfterTheClosingQuoteOnly()
        {
            // Reading starts after an opening quote already read. The escaped quote at index 2
            // does not end the string; the quote at index 4 does.
            fixed (byte* text = Encoding.ASCII.GetBytes("a\\\"b\" x"))
            {
                Json.Reader reader = ReaderOver(text, 7);
                Assert.True(Module1.ReadStringBody(&reader));
                Assert.Equal(5, reader.current_ - (sbyte*)text);

                // The first 4 bytes hold no unescaped quote, so the input ends first.
                Json.Reader unterminated = ReaderOver(text, 4);
                Assert.False(Module1.ReadStringBody(&unterminated));
            }
        }

        [Fact]
        public void TryReadCommentReadsBothFormsAndPlacesThem()
        {
            string[] inputs = { "1 // a\n2", "1\n/* a */", "1 /* a\nb */", "1 /* a " };
            Json.CommentPlacement[] placements = { Json.CommentPlacement.commentAfterOnSameLine, Json.CommentPlacement.commentBefore, Json.CommentPlacement.commentBefore };
            int[] ends = { 7, 9, 11 };
            for (int i = 0; i < inputs.Length; i++)
            {
                fixed (byte* text = Encoding.ASCII.GetBytes(inputs[i]))
                {
                    Json.Reader reader = ReaderOver(text, inputs[i].Length);
                    // Marks the end of the value "1", so placement depends on newlines after it.
                    reader.lastValueEnd_ = (sbyte*)text + 1;
                    // TryReadComment expects the first '/' to be read already.
                    reader.current_ = (sbyte*)text + inputs[i].IndexOf('/') + 1;

                    bool read = Module1.TryReadComment(&reader);

                    Assert.Equal(i < 3, read);
                    if (read)
                    {
                        Assert.Equal(placements[i], reader.commentPlacement_);
                        Assert.True(reader.commentBegin_ == (sbyte*)text + inputs[i].IndexOf('/'));
                        Assert.Equal(ends[i], reader.current_ - (sbyte*)text);
                    }
                }
            }
        }

        [Fact]
        public void ReadNextTokenSkipsCommentsOnlyWhileTheyAreAllowed()
        {
            string input = " /* a */ // b\n 12.5, ";
            fixed (byte* text = Encoding.ASCII.GetBytes(input))
            {
                Json.Reader reader = ReaderOver(text, input.Length);
                Json.Reader.Token token;
                Module1.ReadNextToken(&reader, &token);
                Assert.Equal(Json.Reader.TokenType.tokenNumber, token.type_);
                // Both comments are skipped, and "12.5" is 4 characters.
                Assert.Equal(4, token.end_ - token.start_);

                reader = ReaderOver(text, input.Length);
                // With comments not allowed, the comment comes back as a token of its own.
                reader.features_.allowComments_ = false;
                Module1.ReadNextToken(&reader, &token);
                Assert.Equal(Json.Reader.TokenType.tokenComment, token.type_);
            }
        }

        [Fact]
        public void TryReadUntilTokenRecordsTheErrorAndSaysWhetherTheTokenCame()
        {
            string input = "1, 2 ] 3";
            fixed (byte* text = Encoding.ASCII.GetBytes(input))
            {
                Json.Reader reader = ReaderOver(text, input.Length);
                Json.Reader.Token token;
                // Reads "1", the token that TryReadUntilToken records as the error.
                Module1.ReadNextToken(&reader, &token);

                Assert.True(Module1.TryReadUntilToken(&reader, null, &token, Json.Reader.TokenType.tokenArrayEnd));
                // Skips to the ']' at index 5, leaving the reader at index 6.
                Assert.Equal(6, reader.current_ - (sbyte*)text);
                Assert.Equal(1, reader.errorCount_);
                Assert.Equal(Json.Reader.TokenType.tokenNumber, reader.errorToken_.type_);

                // No '}' comes before the input ends, so this fails but still counts an error.
                Assert.False(Module1.TryReadUntilToken(&reader, null, &token, Json.Reader.TokenType.tokenObjectEnd));
                Assert.Equal(2, reader.errorCount_);
            }
        }
    }
}
