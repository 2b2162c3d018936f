using System;
using System.IO;
using System.Collections.Generic;

namespace IniFile
{
public class ClassIniFile
{
// absolute path to the IniFile
private string path;

// look up table for the data in the IniFile
// Key = Section
// Value = Dictionary of key/value pairs:
//     Key = Key name
//     Value = Value
private Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>();

// store comments in a dictionary too.
//     Key = Section & Key
//     Value = Comment
private Dictionary<string, string> comments = new Dictionary<string, string>();

// constructor: remember the path to the ini-file, which is given as argument
public ClassIniFile(string IniFilePath) {
    this.path = IniFilePath;
} 
 
// read the file and store everything in the dictionary
// returns true if the operation succeeded (file could be read) or false otherwise
public bool Load()
{    
    bool success = true;

    try
    {
        // A missing file raises FileNotFoundException, which is an IOException, so Load returns
        // false instead of throwing.
        // using closes the file even when reading a line fails
        using (StreamReader sr = File.OpenText(path))
        {
            // parse all lines
            load(sr);
        }
    }
    catch (IOException)
    {
        success = false;
    }
    return success;
}
 
// Helper function to parse the file.
// Each section is an own dictionary, which is stored together with its name in a look-up table.
// In that dictionary each key/value pair is read as a single entry.
private void load(StreamReader reader)
{
    string line;
    string section = null;
    string comment = null;

    // Only the last comment line before an entry or section is kept; each new '#' or ';' line
    // replaces the pending one.
    while(reader.Peek() != -1)
    {
        // Lines are trimmed first, so indented comments, section headers and entries are
        // recognised the same as unindented ones.
        line = reader.ReadLine().Trim();
        if (line.Length > 0)
        {
            if (line[0]=='#' || line[0]==';')
            {
                // comment
                if (line.Length>1)
                    comment = line.Substring(1);

                continue;
            }
            // Key/value lines met before any section header are ignored, because only lines inside
            // a section are parsed as entries.
            if (section != null)
            {
                int n = line.IndexOf('=');

                // The '=' must be neither first nor last, so "=x" (empty key) and "key=" (empty
                // value) are both dropped. "a = b" gives key "a" and value "b".
                if (n>0 && n<(line.Length-1))
                {
                    // first '=' found, which is neither the first char nor the last
                    // -> it's a correct key/value pair line!
                    string key, val;
                    key = line.Substring(0,n).TrimEnd();
                    // Only the first '=' splits the line, so "url=a=b" stores key "url" with value
                    // "a=b".
                    val = line.Substring(n+1,line.Length-n-1).TrimStart();

                    if (comment!=null) 
                    {
                        // store the comment
                        String comment_key = section+"."+key;
                        if (comments.ContainsKey(comment_key))
						{
							// overwrite with new comment? Shouldn't happen!
							comments[comment_key] = comment;
						}
						else
						{
							comments.Add(comment_key,comment);
						}
                        comment = null;
                    }
                    // A key repeated within a section keeps the value from its later line.
                    if (sections[section].ContainsKey(key))
                    {
                        sections[section][key] = val;
                    }
                    else
                    {
                        sections[section].Add(key,val);
                    }
                    continue;
                }
            }

            // A header needs at least one character between the brackets, so "[]" is not a
            // section.
            if (line.Length>2 && line[0]=='[' && line[line.Length-1]==']')
            {
                // starting a section...
                section = line.Substring(1,line.Length-2).Trim();

                if (comment!=null) 
                {
                    // store the comment
                    String comment_key = section;
                    if (comments.ContainsKey(comment_key))
					{
						// overwrite with new comment? Shouldn't happen!
						comments[comment_key] = comment;
					}
					else
					{
						comments.Add(comment_key,comment);
					}
					comment = null;
                }

                // A section header that appears twice merges into the one dictionary instead of
                // throwing.
                if (!sections.ContainsKey(section))
                {
                    sections.Add(section, new Dictionary<string,string>());
                }
                continue;
            }
        }
    }

    // A comment left pending at the end of the file is stored under the empty key and written
    // after all sections on save.
    if (comment!=null)
    {
        if (!comments.ContainsKey(""))
			{
				comments.Add("",comment);
			}
    }
}
 
// write the content of the dictionary into the file
// Comments are preserved.
public bool Save()
{
    bool success = true;

    try
    {
        // CreateText truncates the file before writing, so anything not held in the dictionaries
        // is lost.
        // using closes the file even when a write fails
        using (StreamWriter sw = File.CreateText(path))
        lock (sections)
        {
            // output all sections and their entries
            foreach (KeyValuePair<String,Dictionary<String,String>> kvpSection in sections)
            {
                // Sections and entries are written in dictionary enumeration order; blank lines
                // and comments that were followed by nothing parseable are not written.
                if (comments.ContainsKey(kvpSection.Key))
                {
					// Comments are always written back with '#', even when they were read with
					// ';'.
					sw.WriteLine('#'+comments[kvpSection.Key]);
				}

                sw.WriteLine("["+kvpSection.Key+"]");

                foreach (KeyValuePair<String,String> kvp in kvpSection.Value)
                {
                    if (comments.ContainsKey(kvpSection.Key+"."+kvp.Key))
            	    {
						sw.WriteLine('#'+comments[kvpSection.Key+"."+kvp.Key]);
			        }

                    sw.WriteLine(kvp.Key+"="+kvp.Value);
                }
            }

            // output comments at end of file, if any
            if (comments.ContainsKey(""))
            {
				sw.WriteLine('#'+comments[""]);
			}
        }
    }
    catch (IOException)
    {
        success = false;
    }
    return success;
}

// get a string value from a section. defaultValue is returned when there is no match
public string GetStringValue(string section, string key, string defaultValue)
{
	string result = defaultValue;
	try {
	    // An unknown section makes the indexer throw KeyNotFoundException; the empty catch turns
	    // that into the default value.
	    if (sections[section].ContainsKey(key))
	    {
			result = sections[section][key];
	    }
	} catch {}
    return result;
}

// get a boolean value from a section. defaultValue is returned when there is no match
public bool GetBoolValue(string section, string key, bool defaultValue)
{
    bool result = defaultValue;
    try {
	    if (sections[section].ContainsKey(key))
	    {
		    String s = sections[section][key];
		    // Matching is case-insensitive; any value outside the two word lists leaves the
		    // default unchanged.
		    if (s.ToLower()=="true" ||
		        s.ToLower()=="on"   ||
		        s.ToLower()=="yes"  ||
		        s.ToLower()=="1")
		    {
				result = true;
			}
		    if (s.ToLower()=="false" ||
		        s.ToLower()=="off"   ||
		        s.ToLower()=="no"    ||
		        s.ToLower()=="0")
		    {
				result = false;
			}
	    }
	} catch {}
    return result;
}

// get an int value from a section. defaultValue is returned when there is no match
public int GetIntegerValue(string section, string key, int defaultValue)
{
    int result = defaultValue;
    try {
	    if (sections[section].ContainsKey(key))
	    {
		    String s = sections[section][key];
		    try
		    {
				// Convert.ToInt32 uses the current culture; text that does not parse leaves the
				// default.
				result = Convert.ToInt32(s);
			}
			catch {}
	    }
	} catch {}
    return result;
}

// get a double value from a section. defaultValue is returned when there is no match
public double GetDoubleValue(string section, string key, double defaultValue)
{
	double result = defaultValue;
	try {
	    if (sections[section].ContainsKey(key))
	    {
			String s = sections[section][key];
            try
			{
				result = Dordaren.ClassUtilities.ToDouble(s, defaultValue);
			}
			catch {}
        }
	} catch {}
	return result;
}


// set a string value in a section.
public void SetStringValue(string section, string key, string newValue)
{
	try
	{
	    if (!sections.ContainsKey(section))
	    {
			sections.Add(section, new Dictionary<string,string>());
		}
	    if (!sections[section].ContainsKey(key))
	    {
			sections[section].Add(key,newValue);
		} else sections[section][key] = newValue;
	} catch {}
}

// set a boolean value in a section.
public void SetBoolValue(string section, string key, bool newValue)
{
	try
	{
	    String s;
	    if (newValue)
	    {
			// Written as "true"/"false" so GetBoolValue reads it back.
			s = "true";
		}
	    else
	    {
			s = "false";
		}
		if (!sections.ContainsKey(section))
	    {
			sections.Add(section, new Dictionary<string,string>());
		}
		if (!sections[section].ContainsKey(key))
		{
			sections[section].Add(key,s);
		} else sections[section][key] = s;
	} catch {}
}

// set an int value in a section.
public void SetIntegerValue(string section, string key, int newValue)
{
	try
	{
		if (!sections.ContainsKey(section))
	    {
			sections.Add(section, new Dictionary<string,string>());
		}
        if (!sections[section].ContainsKey(key))
        {
			sections[section].Add(key,newValue.ToString());
		} else sections[section][key] = newValue.ToString();
	} catch {}
}

// set a double value in a section.
public void SetDoubleValue(string section, string key, double newValue)
{
	try
	{
		if (!sections.ContainsKey(section))
	    {
			sections.Add(section, new Dictionary<string,string>());
		}
        if (!sections[section].ContainsKey(key))
        {
			// ToString uses the current culture, so the decimal separator in the file depends on
			// the machine's settings.
			sections[section].Add(key,newValue.ToString());
		} else sections[section][key] = newValue.ToString();
		
	} catch {}
}
} // end of class ClassIniFile
} // end of namespace IniFile
