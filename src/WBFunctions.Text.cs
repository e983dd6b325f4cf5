/*
 * Excel worksheet functions, registered through ExcelDna attributes, that score, join, clean,
 * compare, parse, pattern-match and hash text. Each function is a standalone static method. It
 * first checks the shared expired and licensed flags and returns #NAME? when expired is set and
 * licensed is not. Otherwise it does its work and returns a string, number or boolean to the cell.
 * An exception thrown inside a function's try block becomes #VALUE! rather than reaching Excel.
 * The functions write no shared state and do not call one another, so Excel can recalculate them
 * in any order.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ExcelDna.Integration;
using ExcelDna.IntelliSense;
using System.Security.Cryptography;
using System.Xml;

namespace CalriBex
{
    public static partial class WBFunctions
    {
        #region TEXT ANALYZER FUNCTIONS

        #region pwrSENTIMENT
        // Determines the positive or negative sentiment of the provided text. Value returned will fall between -1 and 1. Closer to 0 is neutral.
        [ExcelFunction(Name = "pwrSENTIMENT", Description = "pwrSENTIMENT returns a value between 1 and -1 providing an indication of the overall sentiment of the text. Closer to 0 is neutral.", Category = "QuanoRex", HelpTopic = "https://help.example/help-support/excel-function-reference/excel-text-analyzer/pwrsentiment/")]
        public static object pwrSENTIMENT(
            [ExcelArgument(Description = "the text to be evaluated")] string text,
            [ExcelArgument(Name = "[positivetext | FILEPATH]", Description = "pipe-separated terms or phrases, or path to XML file")] string positivetext = "",
            [ExcelArgument(Name = "[negativetext | FILEPATH]", Description = "pipe-separated terms or phrases, or path to XML file")] string negativetext = "",
            [ExcelArgument(Name = "[neutraltext]", Description = "pipe-separated terms or phrases")] string neutral = "")
        {
            if (!expired || licensed)
            {
                // Built-in strong positive terms, worth +2 per window they hit. The whole
                // alternation sits inside a lookahead, so IsMatch succeeds wherever any listed
                // term begins. The pattern is unanchored, so a term also counts when it appears
                // inside a longer word or inside a two- or three-word window. Repeated entries in
                // the list do not change the result.
                string intensePositive = "(?=(delight|best|sweet|woohoo|super|cool|love|great|awesome|rocks|:-\\)|:\\)|;-\\)|;\\)|:D|8-\\)|8\\)|:\\^\\)|;\\^\\)|art|attractive|award|awarded|awards|award winning|awesome|awesome!|awestruck|best|beste|bestest|bestfriend|bestie|bestselling|better|biggest|bliss|bonus|bright|brilliant|buddy|capable|celebrate|celebrating|celebration|certain|certainly|championship|charming|cheaper|cheapest|classy|clean|clear|clearly|clever|comforting|compatible|complete|confident|cool|correct|creative|creativity|cute|cute|dad|daddy|darling|decent|do|dream|easily|electrifying|enjoyable|enjoyed|entertaining|excited|excited!|fabulous|fantastic|genius|genuine|good|gots|great|groovy|handy|happy|high|highly|high performance|hope|hot|hugs|hurry|important|impressive|improvements|incredible|innovative|innovator|inperson|inspired|inspiring|intelligent|interesting|kudos|largest|like|live|loaded|outstanding|over|overpower|perfect|perfection|perfectly|performance|popular|priceless|prized|quality|recommendation|recommend|rocks|safe|satisfied|secure|sensitive|slam|dunk|slick|smart|solid|successful|thx|wow|ya!))";
                // Built-in mild positive terms, worth +1 per window. The leading \S* can match
                // nothing, so this hits whenever a listed term appears anywhere in the window, not
                // only at a word start.
                string positive = "\\S*(wonderful|proud|right|correct|fun|happy|happily|joy|glad|phat|strong|hot|eager|able|win|neat|celebrate|innovative|more|flip|ok|like|nice|good|sweet|kind|smart|accurate|affirmation|aha|amazed|amazement|amazing|appealing|applaud|are|accept|acceptable|accepted|actively|aesthetic|alright|ambitious|announcement|announces|announcing|answered|anyday|automatically|available|average|avg|babe|babe|badass|believable|believe|believes|benefit|benefits|beyond|bien|big|bigger|birthday|bless|brandnew|buenas|bullet|capabilities|carefully|charge|cheers|cheers|chocolatey|cleaner|collaborate|comfort|comfortable|comfortably|coming|commence|committed|compatibility|completed|confirmed|connect|continues|continuing|conversion|could|courage|dance|dancing|data|deal|deals|deserve|design|desire|diamond|discount|diverse|done|doubling|dream|early|ease|easy|effective|efficiency|efficient|elegant|elite|emotional|employed|empowerment|enable|endorsed|enhanced|enjoy|enjoying|ensure|entertainment|everyone|exact|excelente|excellent|excitement|exciting|expected|experience|expert|explain|explaining|explains|extending|fair|familiar|famous|fan|fangirled|fans|fast|faster|fav|fave|favorite|fine|finish|fixed|fixing|fluent|follow|forthcoming|fortune|found|fox|foxy|freind|funniest|funny|german|give|giveaway|gives|giving|glorious|glory|haha|handmade|on|happier|happiest|happily|happiness|hilarious|hit|holy|honest|honor|honored|hopefully|hopes|hoping|humble|hurrah|imagine|include|increase|inexpensive|information|initiative|memory|innovate|innovation|install|integrated|integration|interest|interested|invention|invite|jammin|jamming|jesus|join|joined|joining|joins|joy|jump|keep|key|kick|kicks|kinda|king|kiss|kk|know|known|kool|large|latest|laugh|lavish|lean|leap|learn|legend|legit|legitimate|lift|lol|lolol|lololol|look|lool|love|lowcost|luckily|lucky|major|man|many|like|miracle|more|much|must|neat|need|news|next generation|nice|now|offers|often|ok|okay|ooo|opportunity|paradise|pass|passed|passion|passionate|paying|peace|perceptive|perform|performs|perks|phenom|play|plus|polite|poppy|pops|possible|possibly|potential|potentially|powerful|practical|prayer|predictible|premier|premium|prestige|pretty|private|prize|pro|probably|proceeds|productive|professional|proficient|profit|progress|project|promise|proper|protect|proud|published|qualified|quick|quiet|quoted|rank|rapid|really|real|realxing|recent|rechargeable|recover|reimagined|reliable|renew|renewal|resolve|resulted|rich|right|rising|runs|rush|sacred|saint|sale|same|satisfactory|serious|sex|sexy|silent|silently|simplify|simply|sociable|social|sold|special|specifically|speed|stability|stable|standard|star|success|sunny|super|superior|supported|supports|supreme|surprised|surprisingly|sweet|talent|talented|tasty|teacher|teaching|tested|thankful|thanks|thoroughly|free|tribute|ubiquitous|united|unlimited|verified|victory|vogue|welcome|will|winking|winner|winners|winning|wise|wisely|wish|working|works|worth|worthy|wowzers|ya|yaay|yea|yeah|yeah|yes|yup)";
                // Built-in strong negative terms and sad or mocking emoticons, worth -2 per
                // window. Multi-word entries such as "not good" can only hit in the two- or
                // three-word windows the splitter produces.
                string intenseNegative = "\\S*(kill|lies|weasel|not happy|sarcasm|fuck|fuckn|fool|flippin|dammit|damn it|damn|sucks|shit|crap|piece of crap|not cool|not pleased|don't like|do not like|not a happy camper|don't trust|not fair|not right|not great|not good|isn't good|piece of shit|hate|:-\\(|:\\(|:\\^\\(|;-\\(|;\\(|:-b|:-p|;-b|;-p|:-o|;o|:o|;-o|:\\||:-\\|:^\\|:\\[|:-\\[|afraid|alarming|anger|angry|annoyed|annoying|antics|anxiety|argh|awful|awkward|bankrupt|banned|bashing|bastard|bored|boring|breakup|bug|clueless|collapse,|complain|complaint|complex|complicated|concerned|corrupt|crap|crash|crime|crisis|criticism|cruel|damm|damn|dangerous|dead|deadly|death|debate|deceptive|defamation|disagree|disappointed|disappointing|disgusting|disturb|divisive|downgrading|dumb|fail|frustrating|fuck|fuck off|fucks|headache|hell|hopeless|horrible|horrid|horrific|idiot|idiotic|incompetence|inferior|lame|motherfuckers|negative|neglected|offensive|omfg|omg|outrageous|pathetic|pissed|ridiculous|sad|screwed|shit|sorry|spam|stuck|stupid|stupidity|ugh|useless|worrisome|worthless)";
                // Built-in mild negative terms, worth -1 per window. As with the other lists, any
                // substring hit counts, so one window can match both a positive and a negative
                // list and the weights offset each other.
                string negative = "\\S*(boycott|denies|deny|accused|doof|dork|dumass|dumbass|ass|fanboy|jackass|crushed|weak|cant|can't|stuck|heartless|taken|dies|scam|phish|slow|ruin|stink|annoy|lacking|not ok|no thanks|unhappy|disappointed|dislike|struggle|aah|abdication|abomination|absurd|abuse|abusive|abysmal|accident|added|addict|affect|against|aging|ahh|ahhhh|ahhhhh|alone|ambush|apocalypse|apologize|apology|argue|arrested|arse|artificial|ass|assault|asses|asshole|attack|audacity|average|b*tch!|b*tches|bad|bad attitude|bad|badly|bar|befuddlement|benedict|big brother|bill|bitch|bizarre|blame|bled|bleeding|blind|block|bloody|blotter|blown|boo|boot|booted|booting|bootleg|boredom|break|broke|bum|bungled|burglar|bust,|busted|but|butt|cad,|cancer|cancerous|cannot|cap|chain|cheap|cheat|choke-|clash|con|concern|concerns|conflict|confused|confusing|confusion,|console|conspiracy|controversy|correction|cough|crack|crackdown|crazy|criticize|cry|culprit|curse|damage|damnation|deadlock|debts|defence|defend|demand|depressed|depressing|depression|despite|destroy|deteriorating|die|disable|disappearing|disappointment|disconnected|disconnects|disease|dishonest|dishonored|dismisses|distracted|distracting|distractions|distracts|dodge|dodgy|doesnt|doesn't|dogma|dominated|dont|don't|doom|dope|dork|dorner|downgrade|dragged|dreading|droning|drubbing|drunk|dunno|embarrass|embarrassing|end|ending|escalated|escalations|evil|exhausting|expensive|expires|explode|fag|faggot|fake|fall|fat|fear|fight|filth|fire|foolish|forced|forcing|fragile|fraud|freak|friggin|fright|frikin|fucked|fucker|fuckin|fucking|fugitive|fumbled|fume|furious|gasp|glaucoma|gliches|godawful|goofing|greasy|grim|grumpy|gun|habit|hacks|hangover|harassed|haunt|havent|haven't|help|hideous|hijacks|hog|homeless|hot-air|icky|ignorance|ignorant|incapable|inconsistencies|inconvenience|infamous|inflated|insane|insanity|insecure|insecurity|insult|isnt|isn't|issue|jail|jealous|junk|kill|knotting|lag|last|late|lawsuit|layoffs|lazy|least|loathe|loathing|lonely|loose|lose|loss|lurk|madness|mal|malware|mandates|mess|miserably|missing|mistake|moaning|monster|murder|nasty|naughty|nervous|nigga|no|non|none|nonsense|noob|nope|obsessed|off|offense|ominous|opposed|ouch|out|outage|overblown|overcome|overdue|overload|overused|pervert|piss|poorly|porn|prejudice|pressure|prey|pricey|problem|profane|punch|punish|pushing|quits|rage|raging|remedial|remove|removed|repair|resignation|resigns|resistance|restriction|retreat|revenge|rift|risk|rookie|rough|rubbish|rude|ruin|sabotaging|scam|scar|scary|scratch|scream|scroogled|scumbag|selfish|shitface|shock|shoots|shouldn't|shout|shut|sick|sigh|sinister|skip|slacker|slagging|slap|slave|sleepy|slow|smell|smelly|stingy|stop|strain|strange|stress|suck|sue|suicidal|suspect|swear|takedown|tax|termination|terrible|terror|terrorism|theft|threat|toxic|travesty|unacceptable|unavailable|unbelievable|uncontrollable|underestimated|unemployment|unfair|unfortunate|uninspiring|unknown|unlockable|unpopular|unprepared|unproductive|unreadable|unreal|unrealistic|unreasonably|unreliable|unsatisfactory|unsecured|unsnapping|unsociable|unsuccessful|unsuitable|untrue|unusable|unveiled|unwrap|violence|virus|void|wanker|warn|warning|warnings|wicked|windy|wont|won't|wouldnt|wouldn't|wrong|wtf|yell|yuck)";
                // Splits text into overlapping scoring windows. At each word boundary, the first
                // alternative captures the next one, two and three whitespace-separated tokens.
                // Nearer the end of the text, it falls back to two tokens or one. Emoticon-shaped
                // runs such as :-) have their own alternative that needs no word boundary. Every
                // part is a lookahead, so each match is zero-width and the engine tries every
                // position. For "not good", the start yields "not" and "not good", and the start
                // of "good" yields "good", so three windows are scored.
                string splitter = @"(?=\b)(?=(\S+))(?=(\S+\s+\S+))(?=(\S+\s+\S+\s+\S+))|(?=([:;8B]{1,1}[-\^]?[\)\(\|bop0]{1,1}))|(?=\b)(?=(\S+))(?=(\S+\s+\S+))|(?=\b)(?=(\S+))";
                // iscore sums the weights from every window, and numwords counts the non-empty
                // windows, not the words. The final score is their ratio.
                float iscore = 0.0f, numwords = 0.0f;
                double score = 0.0;
                // Caller or XML term patterns. The mild entries are only ever filled from the XML
                // file. The intense entries come from either the XML file or the positivetext and
                // negativetext arguments.
                string positive_intense = string.Empty, positive_mild = string.Empty, negative_intense = string.Empty, negative_mild = string.Empty, neutral_words = string.Empty;
                string phrase = string.Empty;
                #region built dictionary from XML file
                try
                {
                    // The exact, case-sensitive value "FILEPATH" in positivetext switches to file
                    // mode. In that mode negativetext is read as the path of the XML file, and the
                    // neutral argument is not read at all.
                    if (string.Equals(positivetext, "FILEPATH"))
                    {
                        try
                        {
                            using (XmlReader reader = XmlReader.Create(negativetext))
                            {
                                while (reader.Read())
                                {
                                    if (reader.IsStartElement())
                                    {
                                        // Only these five element names are read; any other
                                        // element is skipped. If an element name appears more than
                                        // once, the last one read wins.
                                        switch (reader.Name)
                                        {
                                            case "positive-strong":
                                                if (reader.Read())
                                                {
                                                    // reader.Read() moves to the node right after the
                                                    // start tag, normally its text. That trimmed value
                                                    // is used as a regex exactly as written, without the
                                                    // \S* wrapper that argument terms get.
                                                    positive_intense = reader.Value.Trim();
                                                }
                                                break;
                                            case "positive-mild":
                                                if (reader.Read())
                                                {
                                                    positive_mild = reader.Value.Trim();
                                                }
                                                break;
                                            case "negative-strong":
                                                if (reader.Read())
                                                {
                                                    negative_intense = reader.Value.Trim();
                                                }
                                                break;
                                            case "negative-mild":
                                                if (reader.Read())
                                                {
                                                    negative_mild = reader.Value.Trim();
                                                }
                                                break;
                                            case "neutral":
                                                if (reader.Read())
                                                {
                                                    neutral_words = reader.Value.Trim();
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // A missing file, unreadable path or malformed XML ends the call here
                            // with #VALUE!, before any scoring.
                            return ExcelError.ExcelErrorValue;
                        }
                    }
                    else
                    {
                        // Pipe-separated terms become a regex alternation inside \S*( ... ). Regex
                        // metacharacters in a term keep their meaning, and a term list that is not
                        // a valid pattern throws during scoring and yields #VALUE!.
                        if (!String.IsNullOrEmpty(neutral)) { phrase = @"\S*(" + neutral + ")"; }
                        // Caller-supplied terms take the strongest weight: -3 here and +3 for the
                        // positive argument on the next line.
                        if (!String.IsNullOrEmpty(negativetext)) { negative_intense = @"\S*(" + negativetext + ")"; }
                        if (!String.IsNullOrEmpty(positivetext)) { positive_intense = @"\S*(" + positivetext + ")"; }
                    }
                    #endregion
                    #region score calculation
                    // The built-in lists are matched against text that has already been
                    // lowercased. The custom patterns are tested without IgnoreCase, so only their
                    // lowercase parts can ever match.
                    Regex regex = new Regex(splitter, RegexOptions.IgnoreCase);
                    foreach (Match m in regex.Matches(text.ToLower()))
                    {
                        GroupCollection groups = m.Groups;
                        // Groups include group 0, which is always empty here because every match
                        // is zero-width. They also include the groups of the alternatives that did
                        // not match, which capture nothing; the trimmed-length test skips all of
                        // these.
                        for (int i = 0; i < groups.Count; i++)
                        {
                            if (groups[i].ToString().Trim().Length > 0)
                            {
                                // Counts one per window, so "not good" contributes 3 to the
                                // divisor even though it is two words.
                                numwords++;
                                // The eight tests below are independent, so a single window can
                                // collect several weights. The eight weights are: custom strong
                                // +3, built-in strong +2, built-in mild +1, XML mild +2, custom
                                // strong -3, built-in strong -2, XML mild -2 and built-in mild -1.
                                if (!String.IsNullOrEmpty(positive_intense) && System.Text.RegularExpressions.Regex.IsMatch(groups[i].ToString().Trim(), positive_intense)) { iscore += 3.0f; }
                                if (System.Text.RegularExpressions.Regex.IsMatch(groups[i].ToString().Trim(), intensePositive)) { iscore += 2.00f; }
                                if (System.Text.RegularExpressions.Regex.IsMatch(groups[i].ToString().Trim(), positive)) { iscore += 1.00f; }
                                if (!String.IsNullOrEmpty(positive_mild) && System.Text.RegularExpressions.Regex.IsMatch(groups[i].ToString().Trim(), positive_mild)) { iscore += 2.0f; }
                                if (!String.IsNullOrEmpty(negative_intense) && System.Text.RegularExpressions.Regex.IsMatch(groups[i].ToString().Trim(), negative_intense)) { iscore -= 3.00f; }
                                if (System.Text.RegularExpressions.Regex.IsMatch(groups[i].ToString().Trim(), intenseNegative)) { iscore -= 2.00f; }
                                if (!String.IsNullOrEmpty(negative_mild) && System.Text.RegularExpressions.Regex.IsMatch(groups[i].ToString().Trim(), negative_mild)) { iscore -= 2.00f; }
                                if (System.Text.RegularExpressions.Regex.IsMatch(groups[i].ToString().Trim(), negative)) { iscore -= 1.00f; }
                            }
                        }
                    }
                    // The score is the average weight per window. For example, an iscore of 2 over
                    // 4 windows gives 0.5. Text with no windows, such as an empty string, scores 0
                    // rather than dividing by zero.
                    if (numwords > 0) { score = iscore / numwords; } else { score = 0; }
                    // The score is clamped to the range -1 to 1, since several weights per window
                    // can push the average past 1. For example, an iscore of -4 over 3 windows
                    // gives -1.33, which becomes -1.
                    if (score > 1) { score = 1; } else if (score < -1) { score = -1; }
                    #endregion
                }
                catch
                {
                    // Null text, a bad custom pattern and other failures during scoring all return
                    // #VALUE!.
                    return ExcelError.ExcelErrorValue;
                }
                return score;
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        #endregion

        #region pwrCONCATENATE
        // Concatenates a range of cells.
        [ExcelFunction(Name = "pwrCONCATENATE", Description = "pwrCONCATENATE concatenates a range of cells.", Category = "QuanoRex", HelpTopic = "https://help.example/help-support/excel-function-reference/excel-text-analyzer/pwrconcatenate/")]
        public static object pwrCONCATENATE(
            [ExcelArgument(Name = "Range", Description = "the range of cells containing the text to concatenate")] object[,] DataArray,
            [ExcelArgument(Name = "[Delimiter]", Description = "the delimiter character (an empty string is the default)")] string delimiter = " ",
            [ExcelArgument(Name = "[Orientation]", Description = "by ROWS or by COLS (ROWS is the default)")] string orientation = "ROWS",
            [ExcelArgument(Name = "[IgnoreEmpty]", Description = "true or false (true is the default)")] object ignore_empty = null)
        {
            if (!expired || licensed)
            {
                try
                {

                    int row, col;
                    // The dimensions are taken once, with rows as dimension 0 and columns as
                    // dimension 1. Both loops below use them as their bounds.
                    row = DataArray.GetLength(0); col = DataArray.GetLength(1);
                    // Becomes true after the first non-empty cell is appended, so a delimiter is
                    // written before each later value but never before the first.
                    bool FirstItem = false;
                    string sum = string.Empty;
                    bool IgnoreEmpties;
                    // When the argument is omitted, Excel passes ExcelMissing and empty cells are
                    // skipped. Any supplied value must unbox to a bool; anything else, including
                    // null, throws and gives #VALUE!.
                    if (ignore_empty is ExcelMissing)
                    {
                        IgnoreEmpties = true;
                    }
                    else
                    {
                        IgnoreEmpties = (bool)ignore_empty;
                    }

                    // Empty orientation means ROWS, and the test is case-insensitive. Any value
                    // other than ROWS or COLS skips both loops and returns an empty string.
                    if (orientation.Equals(string.Empty))
                    { orientation = "ROWS"; }
                    if (orientation.ToUpper().Equals("ROWS"))
                    {
                        // Row-major order: each row left to right, then the next row. A 2×2 range
                        // of A B over C D with the default space delimiter gives "A B C D".
                        for (int x = 0; x < row; x++)
                            for (int y = 0; y < col; y++)
                            {
                                if (DataArray[x, y] is ExcelEmpty)
                                {
                                    // Within the loop bounds this condition always holds. So when
                                    // empties are kept, every empty cell adds one delimiter. For a
                                    // row of A, empty, B with delimiter ",", the result is "A,,B"
                                    // when empties are kept and "A,B" when they are ignored. A
                                    // leading empty cell gives ",A".
                                    if (!IgnoreEmpties && ((y + 1 <= col) || (x + 1 <= row))) { sum = sum + delimiter; }
                                }
                                else
                                {
                                    if (FirstItem) { sum = sum + delimiter; }
                                    sum = sum + DataArray[x, y].ToString();
                                    FirstItem = true;
                                }
                            }
                    }
                    else if (orientation.ToUpper().Equals("COLS"))
                    {
                        // Column-major order: each column top to bottom. The same 2×2 range of A B
                        // over C D gives "A C B D".
                        for (int y = 0; y < col; y++)
                            for (int x = 0; x < row; x++)
                            {
                                if (DataArray[x, y] is ExcelEmpty)
                                {
                                    if (!IgnoreEmpties && ((y + 1 <= col) || (x + 1 <= row))) { sum = sum + delimiter; }
                                }
                                else
                                {
                                    if (FirstItem) { sum = sum + delimiter; }
                                    sum = sum + DataArray[x, y].ToString();
                                    FirstItem = true;
                                }
                            }
                    }
                    return sum;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        #endregion

        #region pwrTRIM
        // removed extra space from a string.
        [ExcelFunction(Name = "pwrTRIM", Description = "pwrTRIM removed extra space characters from a string.", Category = "QuanoRex", HelpTopic = "https://help.example/help-support/excel-function-reference/excel-text-analyzer/pwrtrim/")]
        public static object pwrTRIM(
            [ExcelArgument(Description = "the text to trim")] string text)
        {
            if (!expired || licensed)
            {
                try
                {
                    string returnvalue = string.Empty;
                    // Only runs of two or more plain spaces are collapsed. Tabs and other
                    // whitespace inside the text stay as they are.
                    Regex regex = new Regex(" {2,}", RegexOptions.IgnoreCase);
                    returnvalue = regex.Replace(text, " ");
                    // Trim runs after the collapse and removes any leading or trailing whitespace.
                    // For example, "  a   b " becomes " a b " and then "a b".
                    returnvalue = returnvalue.Trim();
                    return returnvalue;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        #endregion

        #region pwrREVERSE
        // reverses the order of characters in a string
        [ExcelFunction(Name = "pwrREVERSE", Description = "pwrREVERSE returns the referenced string in with the characters in reverse order.", Category = "QuanoRex", HelpTopic = "https://help.example/help-support/excel-function-reference/excel-text-analyzer/pwrreverse/")]
        public static object pwrREVERSE(
            [ExcelArgument(Description = "the text string to reverse")] string text)
        {
            if (!expired || licensed)
            {
                try
                {
                    string tempstring = string.Empty;
                    // Walks the string from its last UTF-16 code unit to its first, appending each
                    // one, so "abc" gives "cba". An empty string returns empty, and null throws
                    // and gives #VALUE!.
                    for (int x = text.Length - 1; x >= 0; x--)
                        tempstring = tempstring + text[x];
                    return tempstring;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        #endregion

        #region pwrCONTAINS
        // Determines whether or not the string contains the provided text.
        [ExcelFunction(Name = "pwrCONTAINS", Description = "pwrCONTAINS determines whether the provided string is contained in the target text. Returns TRUE or FALSE.", Category = "QuanoRex", HelpTopic = "https://help.example/help-support/excel-function-reference/excel-text-analyzer/pwrcontains/")]
        public static object pwrCONTAINS(
            [ExcelArgument(Description = "the text to be searched for")] string TextToFind,
            [ExcelArgument(Description = "the text to search within")] string TargetString)
        {
            if (!expired || licensed)
            {
                try
                {
                    // String.Contains(string) is an ordinal, case-sensitive search, so "a" is not
                    // found in "ABC". An empty TextToFind always returns TRUE, and a null argument
                    // throws and gives #VALUE!.
                    return TargetString.Contains(TextToFind);
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        #endregion

        #region pwrADDRESSPART
        // A US address: a PO box or a street with an optional unit, then city, state and ZIP code,
        // separated by commas, as in "123 Main St Apt 4, Springfield, IL 62704".
        private const string addresspattern = @"^\s*(?:(?<pob>P\.?\s*O\.?\s*Box\s+\d+)|(?<street>\d+\s+[^,]+?)(?:\s+(?<unit>(?:Apt|Apartment|Suite|Ste|Unit|#)\.?\s*\w+))?)\s*,\s*(?<city>[^,]+?)\s*,\s*(?<state>[A-Z]{2})\s+(?<zip>\d{5}(?:-\d{4})?)\s*$";

        [ExcelFunction(Description = "pwrADDRESSPART will return the requested element from the supplied Address.", Category = "QuanoRex", HelpTopic = "https://help.example/help-support/excel-function-reference/excel-text-analyzer/pwraddresspart/")]
        public static object pwrADDRESSPART(
            [ExcelArgument(Description = "the value from which AddressPartRequested will be extracted")] string Text,
            [ExcelArgument(Description = "the part of the address to return (pob|street|unit|city|state|zip)")] string AddressPartRequested)
        {
            if (!expired || licensed)
            {
                try
                {
                    // IgnoreCase also lets the state be two letters in either case and the PO box
                    // and unit keywords appear in any case.
                    var regex = new Regex(addresspattern, RegexOptions.IgnoreCase);
                    var match = regex.Match(Text);
                    string retval = "";
                    // Text that does not fit the pattern returns an empty string, not an error.
                    if (match.Success)
                    {
                        // The part name is compared case-sensitively, so "City" falls to the
                        // default and returns "". For "123 Main St Apt 4, Springfield, IL 62704",
                        // the parts are street "123 Main St", unit "Apt 4", city "Springfield",
                        // state "IL", zip "62704" and pob "".
                        switch (AddressPartRequested)
                        {
                            case "pob":
                                // An alternative that did not take part in the match, such as
                                // street when a PO box matched or unit when none is given, yields
                                // an empty Value.
                                retval = match.Groups[AddressPartRequested].Value;
                                break;
                            case "street":
                                retval = match.Groups[AddressPartRequested].Value;
                                break;
                            case "unit":
                                retval = match.Groups[AddressPartRequested].Value;
                                break;
                            case "city":
                                retval = match.Groups[AddressPartRequested].Value;
                                break;
                            case "state":
                                retval = match.Groups[AddressPartRequested].Value;
                                break;
                            case "zip":
                                retval = match.Groups[AddressPartRequested].Value;
                                break;
                            default:
                                retval = "";
                                break;
                        }
                        return retval;
                    }
                    else
                        return "";
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        #endregion

        #region pwrSIMILARITY
        // Compares two text strings and returns a similarity score
        [ExcelFunction(Description = "pwrSIMILARITY returns a percentage value that represents the level of similarity between two strings. The comparison is case-sensitive by default.", Category = "QuanoRex", HelpTopic = "https://help.example/help-support/excel-function-reference/excel-text-analyzer/pwrsimilarity/")]
        public static object pwrSIMILARITY(
            [ExcelArgument(Description = "the first text string to compare")] string Text1,
            [ExcelArgument(Description = "the second text string to compare")] string Text2,
            [ExcelArgument(Name = "[IgnoreCase]", Description = "true or false (false is the default)")] bool IgnoreCase = false,
            [ExcelArgument(Name = "[Sensitivity]", Description = "the degree of sensitivity in the text comparison (2-6, 3 is the default)")] int Sensitivity = 3)
        {
            if (!expired || licensed)
            {
                try
                {
                    // check for user values
                    if (Sensitivity < 1 || Sensitivity > 6) { Sensitivity = 3; }

                    // calculate things
                    // This is the number of overlapping fragments of length Sensitivity. "night"
                    // with Sensitivity 2 gives 4: ni, ig, gh, ht. Text shorter than Sensitivity
                    // gives 0.
                    int numbofcharsText1 = System.Math.Max(Text1.Length - Sensitivity + 1, 0);
                    // Both fragment counts are floored at 0, so the arrays below are empty rather
                    // than negative-sized when a text is shorter than Sensitivity.
                    int numbofcharsText2 = System.Math.Max(Text2.Length - Sensitivity + 1, 0);
                    string[] textSegment1 = new string[numbofcharsText1];
                    string[] textSegment2 = new string[numbofcharsText2];
                    double x = 0;
                    double score;

                    // handle case-sensitivity
                    if (IgnoreCase)
                    {
                        // When IgnoreCase is true, both texts are lowercased, so the later Equals
                        // comparisons ignore case. When it is false, fragments are compared
                        // ordinally, case included.
                        for (int i = 0; i < numbofcharsText1; i++)
                            textSegment1[i] = Text1.ToLower().Substring(i, Sensitivity);
                    }
                    else
                    {
                        for (int i = 0; i < numbofcharsText1; i++)
                            textSegment1[i] = Text1.Substring(i, Sensitivity);
                    }
                    if (IgnoreCase)
                    {
                        for (int i = 0; i < numbofcharsText2; i++)
                            textSegment2[i] = Text2.ToLower().Substring(i, Sensitivity);
                    }
                    else
                    {
                        for (int i = 0; i < numbofcharsText2; i++)
                            textSegment2[i] = Text2.Substring(i, Sensitivity);
                    }

                    // compare the "fragments"
                    foreach (string segment in textSegment1)
                    {
                        // Each fragment of Text1 scores at most 1, however often it appears in
                        // Text2. Repeated fragments in Text1 each score separately.
                        bool unique = true;
                        foreach (string subsegment in textSegment2)
                            if (unique && segment.Equals(subsegment))
                            {
                                x++;
                                unique = false;
                            }
                    }

                    // The score is dividing by the longer fragment count, so the result stays
                    // between 0 and 1. For "night" and "nacht" with Sensitivity 2, the fragments
                    // are ni, ig, gh, ht and na, ac, ch, ht. Only ht is shared, so the score is
                    // 1/4 = 0.25. When both texts are shorter than Sensitivity, the score is 0.
                    if (System.Math.Max(numbofcharsText1, numbofcharsText2) == 0)
                        score = 0;
                    else
                        score = x / System.Math.Max(numbofcharsText1, numbofcharsText2);

                    // The score is returned as a fraction, not multiplied by 100.
                    return score;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        #endregion

        #region pwrREGEXMATCH
        // SCANS SOURCETEXT FOR MATCH OF REGEX RETURNS FIRST INSTANCE FOUND
        [ExcelFunction(Description = "pwrREGEXMATCH scans a string for a match of the provided regex and returns the first instance of a match.", Category = "QuanoRex", HelpTopic = "https://help.example/help-support/excel-function-reference/excel-text-analyzer/pwrregexmatch/")]
        public static object pwrREGEXMATCH(
            [ExcelArgument(Name = "InputText", Description = "the source text to be searched by Pattern")] string text,
            [ExcelArgument(Name = "Pattern", Description = "the regular expression to be used to find a match within InputText")] string pattern)
        {
            if (!expired || licensed)
            {
                // Case-insensitive. The first match's text is returned, and a failed Match
                // converts to an empty string, so no match gives "".
                Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
                Match m = r.Match(text);

                try
                {
                    return m.ToString();
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        #endregion

        #region pwrREGEXREPLACE
        // Replaces values based on Regex
        [ExcelFunction(Description = "pwrREGEXREPLACE scans a string for a case-sensitive match of the provided regex and replaces the first instance of a match with the provided string.", Category = "QuanoRex", HelpTopic = "https://help.example/help-support/excel-function-reference/excel-text-analyzer/pwrregexreplace/")]
        public static object pwrREGEXREPLACE(
            [ExcelArgument(Description = "the source text to be searched by Pattern")] string InputText,
            [ExcelArgument(Description = "the regular expression to be used to find a match within InputText")] string Pattern,
            [ExcelArgument(Description = "the text to insert in place of the matched text")] string ReplacementText)
        {
            if (!expired || licensed)
            {
                // No options, so matching is case-sensitive. Regex.Replace with only an input and
                // a replacement replaces every non-overlapping match, and references such as $1 in
                // ReplacementText insert captured groups.
                Regex r = new Regex(Pattern);
                string s;
                s = r.Replace(InputText, ReplacementText);

                try
                {
                    return s;
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        #endregion

        // SCANS SOURCETEXT FOR MATCH OF REGEX RETURNS TRUE OR FALSE
        #region pwrISREGEXMATCH
        [ExcelFunction(Description = "pwrISREGEXMATCH scans a string for a match of the provided regex and returns TRUE if found and FALSE otherwise.", Category = "QuanoRex", HelpTopic = "https://help.example/help-support/excel-function-reference/excel-text-analyzer/pwrisregexmatch/")]
        public static object pwrISREGEXMATCH(
            [ExcelArgument(Name = "InputText", Description = "the source text to be searched by Pattern")] string text,
            [ExcelArgument(Name = "Pattern", Description = "the regular expression to be used to find a match within InputText")] string pattern)
        {
            if (!expired || licensed)
            {
                Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
                Match m = r.Match(text);

                try
                {
                    // Returns the text "TRUE" or "FALSE" rather than an Excel boolean, because
                    // bool.ToString gives "True" or "False".
                    return m.Success.ToString().ToUpper();
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        #endregion

        // Produces a hash of the passed string
        #region pwrHASH
        [ExcelFunction(Description = "pwrHASH will return the hashed value of the string. The default method is MD5.", Category = "QuanoRex", HelpTopic = "https://help.example/help-support/excel-function-reference/excel-premium/pwrhash/")]
        public static object pwrHASH(
            [ExcelArgument(Description = "the value to perform the has on")] string text,
            [ExcelArgument(Description = "one of the following methods [MD5|RIPEMD160|SHA1|SHA256|SHA384|SHA512] (MD5 is the default)")] string HashTypeRequested = "MD5")
        {

            /* From the MSFT Documentation
             * HashType options include:
             * MD5 The MD5 128-bit hash algorithm.
             * RIPEMD160 The RIPEMD 160-bit hash algorithm.
             * SHA1 The SHA 160-bit hash algorithm.
             * SHA256 The SHA 256-bit hash algorithm.
             * SHA384 The SHA 384-bit hash algorithm.
             * SHA512 The SHA 512-bit hash algorithm.
             */

            if (!expired || licensed)
            {
                // The text is hashed as its UTF-8 bytes, so the same text always yields the same
                // digest, whatever the system code page.
                byte[] Message = Encoding.UTF8.GetBytes(text);
                #region hash type
                byte[] HashValue = null;
                // An empty method name falls back to MD5, the same as when the argument is
                // omitted.
                if (HashTypeRequested == "")
                {
                    // user isn't passing a string for the hashtype requested, so set it to MD5.
                    HashTypeRequested = "MD5";
                }
                #endregion
                try
                {
                    // Method names are matched case-insensitively. An unlisted name leaves
                    // HashValue null, so reading its Length throws and the call returns #VALUE!.
                    switch (HashTypeRequested.ToUpper())
                    {
                        case "MD5":
                            MD5 md5 = System.Security.Cryptography.MD5.Create();
                            HashValue = md5.ComputeHash(Message);
                            break;
                        case "RIPEMD160":
                            RIPEMD160 riPEMD160 = System.Security.Cryptography.RIPEMD160.Create();
                            HashValue = riPEMD160.ComputeHash(Message);
                            break;
                        case "SHA1":
                            var SHA1Hasher = new SHA1CryptoServiceProvider();
                            HashValue = SHA1Hasher.ComputeHash(Message);
                            break;
                        case "SHA256":
                            SHA256 mySHA256 = SHA256Managed.Create();
                            HashValue = mySHA256.ComputeHash(Message);
                            break;
                        case "SHA384":
                            SHA384 SHA384Hasher = new SHA384Managed();
                            HashValue = SHA384Hasher.ComputeHash(Message);
                            break;
                        case "SHA512":
                            SHA512 SHA512Hasher = new SHA512Managed();
                            HashValue = SHA512Hasher.ComputeHash(Message);
                            break;
                    }

                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < HashValue.Length; i++)
                    {
                        // Each byte becomes two lowercase hex digits; for example, byte 10 becomes
                        // "0a". An MD5 digest of 16 bytes therefore yields 32 characters, and
                        // SHA256 yields 64.
                        sb.Append(HashValue[i].ToString("x2"));
                    }
                    return sb.ToString();
                }
                catch
                {
                    return ExcelError.ExcelErrorValue;
                }
            }
            else
            {
                return ExcelError.ExcelErrorName;
            }
        }
        #endregion

        #endregion
    }
}
