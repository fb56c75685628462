/*
 * Word-wraps text into newline-separated lines, using a custom limit, a 12-character limit or a
 * 25-character limit; a word longer than the limit stands alone on its own line. All three methods
 * share the same greedy loop and store their last result in wrappedText. Input equal to that
 * result is returned unchanged, so passing back an already wrapped string skips the work.
 */
using UnityEngine;

public class WrapText : MonoBehaviour
{
    /// <summary>
    /// Line limit for SrediDuzinuTeksta; maxLineCharsMiniIgreFortune is the limit for
    /// SrediDuzinuTekstaCookie.
    /// </summary>
    private int maxLineCharsMiniIgre = 12;
    private int maxLineCharsMiniIgreFortune=25;

    /// <summary>
    /// Cache shared by all three methods. It holds the last output, not the last input, so the same
    /// raw text passed twice is wrapped twice.
    /// </summary>
    private string wrappedText = string.Empty;

    public string SrediDuzinuTekstaCustom(string text, int duzina)
    {
        if (text != wrappedText)
        {
            int lineCharCount = 0;

            wrappedText = string.Empty;
            string wrappedLine = string.Empty;

            char[] separator = { ' ', '\n', '\t' };
            // Split keeps empty entries, so two separators in a row yield an empty word.
            string[] allWords = text.Split(separator);

            for (int i = 0; i < allWords.Length; ++i)
            {
                string word = allWords[i].Trim();

                // The first word always opens the first line, however long it is.
                if (i == 0)
                {
                    wrappedLine = word;
                    lineCharCount = word.Length;
                }
                else if (lineCharCount + ((lineCharCount > 0) ? 1 : 0) + word.Length <= duzina) 
                {
                    // Reached when the word fits: the current length, plus one space if the line
                    // is not empty, plus the word is at most duzina. For example, with duzina 12,
                    // "hello" (5) plus " world" gives 11, so both stay on one line.
                    if (lineCharCount > 0)
                    {
                        wrappedLine += ' ';
                        lineCharCount++;
                    }

                    wrappedLine += word;
                    lineCharCount += word.Length;
                }
                else
                {
                    // A newline goes only between lines, never before the first one.
                    if (wrappedText.Length > 0)
                        wrappedText += '\n';

                    wrappedText += wrappedLine;
                    // The word that did not fit starts the next line; for example, with limit 12,
                    // "hello world again" becomes "hello world\nagain".
                    wrappedLine = word;
                    lineCharCount = word.Length;
                }//else
            }//for

            // Flushes the last pending line, which the loop itself never appends to wrappedText.
            if (lineCharCount > 0)
            {
                if (wrappedText.Length > 0)
                    wrappedText += '\n';

                wrappedText += wrappedLine;
            }

            text = wrappedText;
        }//if

        return text;

    }//SrediDuzinuTekstaCustom


    /// <summary>
    /// Same loop as SrediDuzinuTekstaCustom, with the limit fixed at maxLineCharsMiniIgre (12).
    /// </summary>
    public string SrediDuzinuTeksta(string text){

        if (text != wrappedText)
        {
            int lineCharCount = 0;
            
            wrappedText = string.Empty;
            string wrappedLine = string.Empty;

            char[] separator = { ' ', '\n', '\t' };
            string[] allWords = text.Split(separator);

            for (int i = 0; i < allWords.Length; ++i)
            {
                string word = allWords[i].Trim();

                if (i == 0)
                {
                    wrappedLine = word;
                    lineCharCount = word.Length;
                }
                else if (lineCharCount + ((lineCharCount > 0) ? 1 : 0) + word.Length <= maxLineCharsMiniIgre) 
                {
                    if (lineCharCount > 0)
                    {
                        wrappedLine += ' ';
                        lineCharCount++;
                    }

                    wrappedLine += word;
                    lineCharCount += word.Length;
                }
                else
                {
                    if (wrappedText.Length > 0)
                        wrappedText += '\n';

                    wrappedText += wrappedLine;
                    wrappedLine = word;
                    lineCharCount = word.Length;
                }//else
            }//for

            if (lineCharCount > 0)
            {
                if (wrappedText.Length > 0)
                    wrappedText += '\n';

                wrappedText += wrappedLine;
            }

            text = wrappedText;
        }//if

        return text;

	}//SrediDuzinuTeksta

    /// <summary>
    /// Same loop, with the limit fixed at maxLineCharsMiniIgreFortune (25). For example, "good
    /// fortune comes to those who wait" wraps into "good fortune comes to" (21 characters) and
    /// "those who wait".
    /// </summary>
    public string SrediDuzinuTekstaCookie(string text)
    {
        if (text != wrappedText)
        {
            int lineCharCount = 0;

            wrappedText = string.Empty;
            string wrappedLine = string.Empty;

            char[] separator = { ' ', '\n', '\t' };
            string[] allWords = text.Split(separator);

            for (int i = 0; i < allWords.Length; ++i)
            {
                string word = allWords[i].Trim();

                if (i == 0)
                {
                    wrappedLine = word;
                    lineCharCount = word.Length;
                }
                else if (lineCharCount + ((lineCharCount > 0) ? 1 : 0) + word.Length <= maxLineCharsMiniIgreFortune) 
                {
                    if (lineCharCount > 0)
                    {
                        wrappedLine += ' ';
                        lineCharCount++;
                    }

                    wrappedLine += word;
                    lineCharCount += word.Length;
                }
                else
                {
                    if (wrappedText.Length > 0)
                        wrappedText += '\n';

                    wrappedText += wrappedLine;
                    wrappedLine = word;
                    lineCharCount = word.Length;
                }//else
            }//for

            if (lineCharCount > 0)
            {
                if (wrappedText.Length > 0)
                    wrappedText += '\n';

                wrappedText += wrappedLine;
            }

            text = wrappedText;
        }//if

        return text;

    }//SrediDuzinuTekstaCookie
	
}
