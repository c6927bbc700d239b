-- The site's database: the start script makes App_Data/BackLogger.sqlite from this file when it is missing.
CREATE TABLE Sprints (SprintId INTEGER PRIMARY KEY, Title nvarchar NOT NULL, Description nvarchar, StartDateTime datetime NOT NULL, EndDateTime datetime NOT NULL, Active bit NOT NULL);
CREATE TABLE Efforts (EffortId INTEGER PRIMARY KEY, Title nvarchar NOT NULL, Active bit NOT NULL);
CREATE TABLE Products (ProductId INTEGER PRIMARY KEY, Title nvarchar NOT NULL, Active bit NOT NULL);
CREATE TABLE Stories (StoryId INTEGER PRIMARY KEY, Title nvarchar NOT NULL, Description nvarchar NOT NULL, Acceptance nvarchar, Notes nvarchar, Estimate int, Priority int, RequestedBy nvarchar, CreatedBy nvarchar NOT NULL, ModifiedBy nvarchar, Active bit NOT NULL,
  SprintId int REFERENCES Sprints (SprintId), EffortId int REFERENCES Efforts (EffortId), ProductId int REFERENCES Products (ProductId));
CREATE TABLE Tasks (TaskId INTEGER PRIMARY KEY, Title nvarchar NOT NULL, Notes nvarchar, Estimate int, Actual int, Active bit NOT NULL, StoryId int REFERENCES Stories (StoryId));

INSERT INTO Efforts (Title, Active) VALUES ('Small', 1), ('Medium', 1), ('Large', 1);
INSERT INTO Products (Title, Active) VALUES ('BackLogger', 1), ('Website', 1);

-- The accounts of Mono's SqliteMembershipProvider (Web.config points its LocalSqliteServer connection at this file).
CREATE TABLE Users (pId char(36) PRIMARY KEY, Username nvarchar NOT NULL, ApplicationName nvarchar NOT NULL, Email nvarchar, Comment nvarchar, Password nvarchar NOT NULL,
  PasswordQuestion nvarchar, PasswordAnswer nvarchar, IsApproved bit, LastActivityDate datetime, LastLoginDate datetime, LastPasswordChangedDate datetime, CreationDate datetime,
  IsOnLine bit, IsLockedOut bit, LastLockedOutDate datetime, FailedPasswordAttemptCount int, FailedPasswordAttemptWindowStart datetime,
  FailedPasswordAnswerAttemptCount int, FailedPasswordAnswerAttemptWindowStart datetime);
