CREATE TABLE Profiles (ApplicationName TEXT, UserName TEXT, PropertyName TEXT, PropertyValue);
CREATE TABLE Personalization (ApplicationName TEXT, Path TEXT, UserName TEXT, Blob BLOB);
CREATE TABLE Sessions (SessionId TEXT, Expires INTEGER, LockDate INTEGER, LockId INTEGER, Timeout INTEGER, Items BLOB,
  Flags INTEGER);
CREATE TABLE SiteMap (Id INTEGER PRIMARY KEY, ParentId INTEGER, Url TEXT, Title TEXT, Description TEXT);
CREATE TABLE WebEvents (EventType TEXT, EventCode INTEGER, EventDetailCode INTEGER, Message TEXT, EventTime DATETIME,
  Details TEXT);
