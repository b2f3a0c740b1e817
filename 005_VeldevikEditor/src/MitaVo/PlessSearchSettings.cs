/*
 * Holds search options, three boolean flags and the search and replace history lists in static
 * fields, so every instance reads and writes one process-wide state. PlessSearchDialog reaches
 * this state through its shared DefaultSearchSettings instance. The load and save overloads that
 * take no encoding pass UTF-8 to the encoded overload. Every load and save path returns false
 * without using its file name, stream, reader or writer, and both Assign overloads copy nothing.
 */
using Veldevik.Syntax;
using System.IO;
using System.Collections.Generic;
using System.Text;
using Veldevik.Editor.TextSource.MitaVo;

namespace Veldevik.Editor.MitaVo
{
    /// <summary>
    /// A search settings are a set of parameters which may be used by a search dialog to perform the
    /// search in a target text.
    /// </summary>
    internal class PlessSearchSettings : ISearchSettings, IPersistentSettings
    {
        /// <summary>
        /// These backing fields are static, so a value set through one instance is returned by all
        /// others.
        /// </summary>
        private static SearchOptions searchOptions;
        private static bool optionsVisible;
        private static bool clearBookmarks;
        private static bool globalSearch;

        /// <inheritdoc/>
        public virtual SearchOptions SearchOptions
        {
            get
            {
                return searchOptions;
            }

            set
            {
                // Assigning the current options again returns early without writing the field.
                if (searchOptions == value)
                    return;
                searchOptions = value;
            }
        }

        /// <inheritdoc/>
        public virtual bool OptionsVisible
        {
            get
            {
                return optionsVisible;
            }

            set
            {
                optionsVisible = value;
            }
        }

        /// <inheritdoc/>
        public virtual bool ClearBookmarks
        {
            get
            {
                return clearBookmarks;
            }

            set
            {
                clearBookmarks = value;
            }
        }

        /// <summary>
        /// The getter returns this list itself. Items a caller adds or removes are therefore
        /// visible through every instance's SearchList.
        /// </summary>
        private static List<string> searchList = new List<string>();

        /// <inheritdoc/>
        public virtual IList<string> SearchList => searchList;

        private static List<string> replaceList = new List<string>();

        /// <inheritdoc/>
        public virtual IList<string> ReplaceList => replaceList;

        /// <inheritdoc/>
        public virtual bool GlobalSearch
        {
            get
            {
                return globalSearch;
            }

            set
            {
                globalSearch = value;
            }
        }

        /// <inheritdoc/>
        public virtual void Assign(ISearchSettings source)
        {
        }

        /// <inheritdoc/>
        public virtual void Assign(IPersistentSettings source)
        {
        }

        /// <inheritdoc/>
        public virtual bool LoadFile(string fileName)
        {
            // Defaults to UTF-8 and passes the call to the encoded overload, which returns false.
            return LoadFile(fileName, Encoding.UTF8);
        }

        /// <inheritdoc/>
        public virtual bool LoadFile(string fileName, Encoding encoding)
        {
            // Returns false, so the settings keep their current values.
            return false;
        }

        /// <inheritdoc/>
        public virtual bool LoadStream(TextReader reader)
        {
            // The reader is not consumed; the result is false.
            return false;
        }

        /// <inheritdoc/>
        public virtual bool LoadStream(Stream stream)
        {
            // Defaults to UTF-8 and passes the call to the encoded overload, so the stream is not
            // read and the result is false.
            return LoadStream(stream, Encoding.UTF8);
        }

        /// <inheritdoc/>
        public virtual bool LoadStream(Stream stream, Encoding encoding)
        {
            return false;
        }

        /// <inheritdoc/>
        public virtual bool SaveFile(string fileName)
        {
            // Defaults to UTF-8 and passes the call to the encoded overload, which returns false.
            return SaveFile(fileName, Encoding.UTF8);
        }

        /// <inheritdoc/>
        public virtual bool SaveFile(string fileName, Encoding encoding)
        {
            return false;
        }

        /// <inheritdoc/>
        public virtual bool SaveStream(TextWriter writer)
        {
            // Nothing is written to the writer; the result is false.
            return false;
        }

        /// <inheritdoc/>
        public virtual bool SaveStream(Stream stream)
        {
            // Defaults to UTF-8 and passes the call to the encoded overload, so nothing is written
            // and the result is false.
            return SaveStream(stream, Encoding.UTF8);
        }

        /// <inheritdoc/>
        public virtual bool SaveStream(Stream stream, Encoding encoding)
        {
            return false;
        }
    }
}
