using System;
using System.Collections.Generic;
using System.Text;

namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// A loaded script as a flat list of lines; included files are inlined at the point of their
    /// include directive, and each line keeps its own file and line number.
    /// </summary>
    class SimProgram : List<SimLine>
    {
        SimLoadContext m_RuntimeContext;
        SimEventCache m_EventCache = new SimEventCache();
        SimSubCache m_SubCache = new SimSubCache();
        HashSet<string> m_ReadingFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        
        public SimProgram(SimLoadContext context)
        {
            m_RuntimeContext = context;
        }

        /// <summary>
        /// Loads the script code. Splits the raw file into lines, including resolving 
        /// any include directives into the script file. Also does some other prep-work
        /// for execution, like caching lines with event declarations, and sub declarations.
        /// </summary>
        public void ReadFile(string fileName, string callingFileName, int callingLineNumber, Common.Classes.RemoteLogger logger)
        {
            // A null script text means the file was not found; an empty file just adds no lines.
            string text = m_RuntimeContext.GetScriptFile(fileName);
            if (text == null)
                throw new SimIncludeFileNotFound() { IncludeFile = fileName, CallingFileName = callingFileName, CallingLineNumber = callingLineNumber };

            SimTextPtr ptr = new SimTextPtr(text);

            if (ptr.AtEOF)
            {
                return;
            }

            // Every line from this file shares one file reference, so lines from included files
            // still report their own file name.
            ProgramFileReference file = new ProgramFileReference() { Name = fileName };
            int lineNumber = 1;
            // The third argument is the line's index in the whole program, which counts lines
            // already added from earlier files and includes.
            SimLine line = new SimLine(file, lineNumber, this.Count);
            line.OriginalLine = ptr.GetCurrentLine();
            line.InitialWhitespace = ptr.GetInitialWhitespace();
            while (true)
            {
                if (ptr.AtEOF)
                {
                    Add(line);
                    break;
                }
                SimToken tkn = ptr.GetNextToken();
                if (tkn.TokenType == SimTokenType.EndOfFile)
                {
                    Add(line);
                    break;
                }
                else if (tkn.TokenType == SimTokenType.EndOfLine)
                {
                    Add(line);
                    lineNumber++;
                    line = new SimLine(file, lineNumber, this.Count);
                    line.OriginalLine = ptr.GetCurrentLine();
                    line.InitialWhitespace = ptr.GetInitialWhitespace();
                }
                else if (line.Empty && tkn.IsWordLc("include"))
                {
                    // Quote characters are stripped anywhere in the name, so include "a.txt" and
                    // include a.txt name the same file.
                    string includeFile = ptr.ReadToEndOfLine();
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < includeFile.Length; i++)
                    {
                        if (includeFile[i] != '"')
                            sb.Append(includeFile[i]);
                    }
                    includeFile = sb.ToString().Trim();
                    logger.Log("=== Reading include file [{0}] at [{1}:{2}]", includeFile, callingFileName, callingLineNumber);
                    // Included lines are added before the rest of this file, so their order in the
                    // program follows the include's position. A file that is already being read
                    // further up the include chain is not read again.
                    m_ReadingFiles.Add(fileName);
                    try
                    {
                        if (!m_ReadingFiles.Contains(includeFile))
                            ReadFile(includeFile, fileName, lineNumber, logger);
                    }
                    finally
                    {
                        m_ReadingFiles.Remove(fileName);
                    }
                }
                else if (tkn.TokenType == SimTokenType.Backslash)
                {
                    // A backslash continues the statement: the rest of the physical line is
                    // dropped and the tokens of the next line join the same SimLine.
                    ptr.SkipToEndOfLine();
                    lineNumber++;
                }
                else
                {
                    line.Tokens.Add(tkn);
                }
            }
            // Runs again after every nested include, so the caches are rebuilt over the whole
            // program each time a file finishes loading.
            GenerateCaches();
        }

        /// <summary>
        /// Scans the loaded program and generates cache entries for eval pruning mechanism,
        /// looking for "sub" and "event" entries. The subs are all added in the first pass, and the events
        /// are examimed in the second pass. This ensures that the sub references are resolved before
        /// the event cache items are generated.
        /// </summary>
        private void GenerateCaches()
        {
            int i = 0;
            for (; i < this.Count; i++)
            {
                // Scans for the next closing keyword without checking nesting; a block with no
                // closer leaves i at Count and is not cached.
                if (this[i].StartsWithWordLc("event"))
                {
                    SimLine start = this[i];
                    while (++i < Count)
                    {
                        if (this[i].StartsWithWordLc("endevent"))
                            break;
                    }
                    if (i < Count)
                    {
                        SimLine endLine = this[i];
                        start.JumpLine = endLine;
                        m_EventCache.AddSearchEvent(start, endLine);
                    }
                }
                else if (this[i].StartsWithWordLc("sub"))
                {
                    SimLine start = this[i];
                    while (++i < Count)
                    {
                        if (this[i].StartsWithWordLc("endsub"))
                            break;
                    }
                    if (i < Count)
                    {
                        SimLine endLine = this[i];
                        // When a sub name appears twice only the first definition is kept, and a
                        // sub with no name is ignored.
                        if (start.Tokens.Count >= 2 && start.Tokens[1].IsWordToken &&
                            !m_SubCache.Contains(start.Tokens[1].Text))
                        {
                            start.JumpLine = endLine;
                            m_SubCache.Add(start, endLine);
                        }
                    }
                }
            }
            
            for (i = 0; i < Count; i++)
            {
                if (this[i].StartsWithWordLc("event"))
                {
                    SimLine eventLine = this[i];
                    if (eventLine.Tokens.Count >= 2 && eventLine.Tokens[1].IsWordToken &&
                        EventUtil.EventIsCacheable(eventLine.Tokens[1].Text))
                    {
                        //Event is cachable
                        if (eventLine.Tokens.Count == 2 || !eventLine.Tokens[2].Is(SimTokenType.Colon))
                        {
                            m_EventCache.AddCachedEvent(eventLine.Tokens[1].Text, eventLine);
                        }
                        else if (eventLine.Tokens[3].IsWordToken)
                        {
                            m_EventCache.AddCachedEvent(eventLine.Tokens[1].Text, eventLine.Tokens[3].Text, eventLine);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Determine if the specified event handler actually exists
        /// </summary>
        /// <param name="eventType">Type of event</param>
        /// <param name="eventID">Event ID (e.g. menu item number)</param>
        /// <returns>True if this event with a specific ID is present in the program</returns>
        internal bool EventExists(SimEngine engine, EventTypes eventType, string eventID)
        {
            // Checks every event block in turn; each check gets a new execution context placed on
            // the event line.
            for (int i = 0; i < m_EventCache.SearchEvents.Count; i++)
            {
                SimEventPtr evtLoc = m_EventCache.SearchEvents[i];
                SimExecutionContext EC = new SimExecutionContext(engine, null);
                EC.JumpTo(evtLoc.EventLine);
                try
                {
                    if (CheckIfThisEvent(EC, eventType, eventID))
                        return true;
                }
                catch (Exception)
                {
                    //We don't really care what the error is, we're only checking if the event exists
                }
            }
            return false;
        }

        /// <summary>
        /// Determines if a cached event exists
        /// </summary>
        /// <param name="eventType">Event Type</param>
        /// <param name="eventID">Event ID</param>
        /// <returns>True if a cached event exists</returns>
        internal bool CachedEventExists(string eventType, string eventID)
        {
            return m_EventCache.CheckCachedEventExists(eventType, eventID);
        }

        /// <summary>
        /// Determine if the source at the EC point has an event with the specfied
        /// should have already verified that the source type is EVENT, so we know the second token is the event
        /// verify the event
        /// the rest of the tokens based on event type
        /// </summary>
        /// <param name="ec">Execution Context</param>
        /// <param name="eventType">Type of event</param>
        /// <param name="eventID">Event ID (e.g. menu item number)</param>
        /// <returns>True if there is an event match present in the program</returns>
        internal bool CheckIfThisEvent(SimExecutionContext ec, EventTypes eventType, string eventID)
        {
            //Consume the event word
            ec.ConsumeToken();
            
            if (!ec.Token.IsWordToken)
                throw new SimExpectedEncounteredException(ec, "word", ec.Token);

            //verify the event
            if (!ec.Token.IsWord(Common.Classes.StringEnum.GetStringValue(eventType)))
                return false;

            //Check event ID, if we have one
            if (eventID != null && eventID.Length > 0)
            {
                ec.NextToken();
                if (ec.AtEOL)
                    return false;
                
                ec.VerifyCurrentTokenType(SimTokenType.Colon, Text.PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.PARAMETER_LIST_IS_REQUIRED));
                if (ec.AtEOL)
                    throw new SimLineException(SimLineExceptionType.UnexpectedEndOfLineEncountered, ec);

                if (EventUtil.EvaluateArgument(eventType))
                {
                    // An asterisk or an exact text match skips evaluation and matches; anything
                    // else is evaluated and compared as text without regard to case.
                    if (!ec.Token.Is(SimTokenType.Asterisk) && !ec.Token.LowerCaseText.Equals(eventID.ToLower()))
                    {
                        try
                        {
                            value_type value = ec.evaluate_expression();
                            // Values of other types leave the text empty, so they never match a
                            // non-empty ID.
                            string valueAsText = "";
                            if (value.type == value_definition_type.EXP_INTEGER)
                                valueAsText = value.IntAsText;
                            else if (value.type == value_definition_type.EXP_MONETARY)
                                valueAsText = value.DecAsText;
                            else if (value.type == value_definition_type.EXP_STRING)
                                valueAsText = value.Str;

                            if (valueAsText.ToLower().Equals(eventID.ToLower()))
                                return true;
                        }
                        catch (SimTokenException)
                        {
                        }
                        return false;
                    }
                }
                else
                {
                    if (!ec.StringAndTokenCompare(eventID.ToLower(), ec.Token) && !ec.Token.Is(SimTokenType.Asterisk))
                        return false;
                }
            }
            else
            {
                // For the rare case when the directive only has one paramenter (and is thus valid without a colon).
                ec.NextToken();

                // When no ID is requested, only an event with nothing after its type matches.
                if (!ec.AtEOL)
                    return false;
            }

            return true;
        }

        public SimLine FindSub(string name)
        {
            return m_SubCache.Find(name);
        }

        public void DebugDump()
        {
            foreach (SimLine line in this)
            {
                string output = string.Format("{0}:{1} {2}", line.File.Name, line.LineNumber, line.OriginalLine);
            }
        }
        
    }

    class ProgramFileReference
    {
        public string Name;
    }
}
