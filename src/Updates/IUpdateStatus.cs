using System;
using System.Collections.Generic;
using Enterprise.Common.Localizing;

namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// Result and progress codes reported by an update run, localized for display.
    /// </summary>
    [EnumLocalizerType(typeof(UpdateResultCodeLocalizer))]
    public enum UpdateResultCode
    {
        /// <summary>
        /// Zero means the update finished without error.
        /// </summary>
        NoError = 0,

        /// <summary>
        /// Codes below 100 report a failure or final result; numbers are not contiguous, so values
        /// must not be renumbered.
        /// </summary>
        FailedToCreateFolder = 1,

        NotEnoughPermissions = 2,

        NoSuchFileOrDirectory = 3,

        NotEnoughSpaceLeft = 4,

        /// <summary>
        /// Values 5, 7 and 8 are not defined.
        /// </summary>
        NoSourceFile = 6,

        UrlsExhausted = 9,

        NothingToUpdate = 10,

        NotAllComponentsAreUpdated = 11,

        ComponentRejectedByProduct = 12,

        /// <summary>
        /// Value 13 is not defined.
        /// </summary>
        WrongKey = 14,

        AdminKitFailure = 15,

        /// <summary>
        /// Value 16 is not defined.
        /// </summary>
        InvalidSignature = 17,

        GenericFileOperationFailure = 18,

        Cancelled = 19,

        CurrentVersionIsNewer = 20,

        NoReservedUpdateDescription = 21,

        UpdateDescriptionDamaged = 22,

        /// <summary>
        /// Values 23 to 26 are not defined.
        /// </summary>
        InternalError = 27,

        DownloadError = 28,

        RemoteHostHasClosedConnection = 29,

        DownloadTimeout = 30,

        FtpAuthorizationError = 31,

        ProxyAuthorizationError = 32,

        DnsCantResolveName = 33,

        CantConnectAdminServer = 34,

        /// <summary>
        /// Reported as a result code, although it marks a successful retranslation.
        /// </summary>
        RetranslationSuccessful = 35,

        NoOperationRequested = 36,

        UpdateSuccessfulRetranslationFailed = 37,

        CantConnectInetServer = 38,

        BasesCheckFailed = 39,

        ServerAuthentificationError = 40,

        CantConnectToProxy = 41,

        DnsCantResolveProxy = 42,

        AdminKitWrongReceiverId = 43,

        AdminKitServerBusy = 44,

        AdminKitConnectionError = 45,

        AdminKitConnectionNagentError = 46,

        AdminKitConnectionServerError = 47,

        AdminKitCannotConnectToServer = 48,

        DnsWrongArguments = 49,

        AdminKitErrorInOperation = 50,

        AdminKitUnknownError = 51,

        LicenseCheckFailed = 52,

        /// <summary>
        /// Highest code in the result range before the message codes starting at 100.
        /// </summary>
        BasesNotConsistentAfterUpdate = 53,

        //Message types: FileState
        SourceSelected = 100,

        /// <summary>
        /// File state message: update source was selected.
        /// </summary>
        AdminKitSourceSelected = 101,

        /// <summary>
        /// File state message: proxy server was selected.
        /// </summary>
        ProxyServerSelected = 102,

        /// <summary>
        /// File state message: download of a file began.
        /// </summary>
        DownloadFileStarted = 103,

        /// <summary>
        /// File state message: file download finished.
        /// </summary>
        FileDownloaded = 104,

        /// <summary>
        /// File state message: new file was installed.
        /// </summary>
        NewFileInstalled = 105,

        /// <summary>
        /// File state message: existing file was updated; value 106 is not defined.
        /// </summary>
        FileUpdated = 107,

        /// <summary>
        /// File state message: file was returned to its previous content.
        /// </summary>
        FileRolledBack = 108,

        //Messages type: DownloadState
        TaskStarted = 110,

        /// <summary>
        /// Download state message; value 111 is not defined.
        /// </summary>
        StartInstallFilesForUpdate = 112,

        /// <summary>
        /// Download state message: installing files for retranslation.
        /// </summary>
        StartInstallFilesForRetranslation = 113,

        /// <summary>
        /// Download state message: copying files so they can be rolled back.
        /// </summary>
        StartCopyFilesForRollback = 114,

        //Messages type: InfoMessage
        DnsNameResolved = 116,

        /// <summary>
        /// Info message; value 115 is not defined before this group.
        /// </summary>
        ComponentIsNotUpdated = 117,

        /// <summary>
        /// Info message: building the list of files to download.
        /// </summary>
        GeneratingFileListToDownload = 118,

        /// <summary>
        /// Info message: component was not retranslated.
        /// </summary>
        ComponentIsNotRetranslated = 119,

        /// <summary>
        /// Info message: connection to a host is starting.
        /// </summary>
        ConnectingToHost = 120,

        /// <summary>
        /// Codes from 100001 up sit far above the other ranges.
        /// </summary>
        LicenseViolation = 100001,
        /// <summary>
        /// Bases update failed.
        /// </summary>
        BasesUpdateFailed = 100002,
        /// <summary>
        /// Disk has run out of space.
        /// </summary>
        OutOfDiskSpace = 100003,

    }


    /// <summary>
    /// Defines states of update task 
    /// </summary>
    public enum LastUpdateState
    {
        /// <summary>
        /// No update tasks performed.
        /// </summary>
        NoUpdatePerformed = 0,

        /// <summary>
        /// Update task is completed.
        /// </summary>
        UpdatedSuccessfully = 1,

        /// <summary>
        /// Update task is failed.
        /// </summary>
        UpdatedWithFailure = 2,

        /// <summary>
        /// Update task execution is stopped by user.
        /// </summary>
        CanceledByUser = 3
    }

    /// <summary>
    /// Contains information about last update attempt
    /// </summary>
    public interface IUpdateStatus
    {
        /// <summary>
        /// Date of last avbases issued
        /// </summary>
        Nullable<DateTime> IssueDate { get; set; }

        /// <summary>
        /// Date/ time of last update
        /// </summary>
        Nullable<DateTime> DateOfLastUpdate { get; set; }

        /// <summary>
        /// Error code of last update operation
        /// </summary>
        Nullable<UpdateResultCode> ResultCode { get; set; }

        /// <summary>
        /// Status of the update for administrator.
        /// </summary>
        [DefaultPropertyValue(LastUpdateState.NoUpdatePerformed)]
        LastUpdateState Status { get; set; }

        /// <summary>
        /// if something went wrong consistency flag is false 
        /// </summary>
        [DefaultPropertyValue(true)]
        bool IsConsistent { get; set; }

        /// <summary>
        /// A list of skipped file names
        /// </summary>
        ICollection<string> BlackListFileNames { get; set; } 

        /// <summary>
        /// Report file name of last update
        /// </summary>
        string UpdateReport { get; set; }
    }
}
