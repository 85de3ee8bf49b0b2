/*
 * Holds one search hit's details and loads its database-backed fields the first time they are
 * read. Name, date, size, paths and user id are plain values that callers set directly.
 * Description, hash, file id, tags and source URL are lazy: reading one while it is still empty
 * calls FetchFileInfoFromDb with the path, database type and connection string given to the
 * three-argument constructor. A single fetch fills all five lazy fields at once, so later reads
 * return the stored values.
 */
using System;
using MelneRel.Elvolix.DAL.EntityClasses;
using System.IO;

public class FileContainer
{
    private string _name = string.Empty;
    private DateTime _dateModified;
    private Guid _fileId = Guid.Empty;
    private string _description = string.Empty;
    private string _tags = string.Empty;
    private string _path = string.Empty;
    private string _webPath = string.Empty;
    private string _hash = string.Empty;
    private string _sourceUrl = string.Empty;
    private long _size;
    /// <summary>
    /// The database type and connection string are passed unchanged to FileUtils.GetFileInfo on
    /// every lazy fetch.
    /// </summary>
    private string _dbType;
    private string _connectionString;
    private string _userId;

    public FileContainer() { }
    public FileContainer(string path, string dbType, string connectionString)
    {
        _path = path;
        _connectionString = connectionString;
        _dbType = dbType;
    }

    public string Name
    {
        set { _name = value; }
        get { return _name; }
    }

    public DateTime DateModified
    {
        set { _dateModified = value; }
        get { return _dateModified; }
    }

    public string Path
    {
        set { _path = value; }
        get { return _path; }
    }

    public string WebPath
    {
        set { _webPath = value; }
        get { return _webPath; }
    }

    public string Description
    {
        // A setter stores the value without any database call, and a non-empty value keeps the
        // getter from fetching.
        set { _description = value; }
        get
        {
            // Empty strings here, and Guid.Empty for FileId, mean "not yet loaded". A value that
            // is still empty after a fetch, for example because no row matches the path, is
            // fetched again on every read.
            if (_description == string.Empty)
            {
                FetchFileInfoFromDb();
            }
            return _description;
        }
    }

    public string Hash
    {
        set { _hash = value; }
        get
        {
            if (_hash == string.Empty)
            {
                FetchFileInfoFromDb();
            }
            return _hash;
        }
    }

    public Guid FileId
    {
        set { _fileId = value; }
        get
        {
            if (_fileId == Guid.Empty)
            {
                FetchFileInfoFromDb();
            }
            return _fileId;
        }
    }

    public string Tags
    {
        set { _tags = value; }
        get
        {
            if (_tags == string.Empty)
            {
                FetchFileInfoFromDb();
            }
            return _tags;
        }
    }

    public string SourceUrl
    {
        set { _sourceUrl = value; }
        get
        {
            if (_sourceUrl == string.Empty)
            {
                FetchFileInfoFromDb();
            }
            return _sourceUrl;
        }
    }

    public long Size
    {
        set { _size = value; }
        get { return _size; }
    }

    public string UserId
    {
        set { _userId = value; }
        get { return _userId; }
    }

    /// <summary>
    /// Fetches file info from database.
    /// </summary>
    private void FetchFileInfoFromDb()
    {
        // The lookup matches the exact path. A null result leaves every field as it was.
        FileEntity file = FileUtils.GetFileInfo(_path, _dbType, _connectionString);
        if (file != null)
        {
            FillFileProperties(file);
        }
    }

    /// <summary>
    /// Fills this file properties with info from given FileEntity.
    /// </summary>
    /// <param name="file">File.</param>
    private void FillFileProperties(FileEntity file)
    {
        if (file != null)
        {
            _description = file.Description;
            _fileId = file.Id;
            _hash = file.Hash;
            _sourceUrl = file.SourceUrl;
            // Tags are joined with a trailing space, for example "a b ". The list is rebuilt on
            // each fetch.
            _tags = string.Empty;
            foreach (TagEntity tag in file.Tags)
            {
                _tags += tag.Tag + " ";
            }
        }
    }
}
