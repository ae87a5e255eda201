/*
 * Turns tokenised BASIC bytes into text, one output line per record: each record holds a
 * big-endian line number, a little-endian body length and then the body bytes.
 */
using System.Text;

namespace basreader
{
	class BasicDecoder
	{
		/// <summary>
		/// Indexed by token minus 0xA5; the 91 entries cover 0xA5 through 0xFF, so every byte from
		/// 0xA5 up maps to a keyword.
		/// </summary>
		static readonly string[] s_keywords = "RND,INKEY$,PI,FN,POINT,SCREEN$,ATTR,AT,TAB,VAL$,CODE,VAL,LEN,SIN,COS,TAN,ASN,ACS,ATN,LN,EXP,INT,SQR,SGN,ABS,PEEK,IN,USR,STR$,CHR$,NOT,BIN,OR,AND,<=,>=,<>,LINE,THEN,TO,STEP,DEF FN,CAT,FORMAT,MOVE,ERASE,OPEN #,CLOSE #,MERGE,VERIFY,BEEP,CIRCLE,INK,PAPER,FLASH,BRIGHT,INVERSE,OVER,OUT,LPRINT,LLIST,STOP,READ,DATA,RESTORE,NEW,BORDER,CONTINUE,DIM,REM,FOR,GO TO,GO SUB,INPUT,LOAD,LIST,LET,PAUSE,NEXT,POKE,PRINT,PLOT,RUN,SAVE,RANDOMIZE,IF,CLS,DRAW,CLEAR,RETURN,COPY".Split(',');

		public string GetBasicText(byte[] data)
		{
			var text = new StringBuilder();
			int i = 0;
			// A trailing header shorter than 4 bytes is ignored.
			while (i + 4 <= data.Length)
			{
				int end = i + 4 + data[i + 2] + data[i + 3] * 256;
				text.Append(data[i] * 256 + data[i + 1]);
				// A length that runs past the data is cut off at its end.
				for (i += 4; i < end && i < data.Length; i++)
				{
					// Together with the loop's i++, this skips the 0x0E and the five bytes after
					// it; control bytes below 0x20 are dropped.
					if (data[i] == 0x0E)
						i += 5;
					else if (data[i] >= 0xA5)
						text.Append(" " + s_keywords[data[i] - 0xA5] + " ");
					else if (data[i] >= 0x20)
						text.Append((char)data[i]);
				}
				text.AppendLine();
			}
			return text.ToString();
		}
	}
}
