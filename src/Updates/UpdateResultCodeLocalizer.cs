/*
 * Gives display text for the UpdateResultCode values listed here by building a dictionary keyed by
 * code, with the text fetched from the resource provider. The first thirty-six codes, from NoError
 * to OutOfDiskSpace, each call a different resource method. LicenseViolation takes the
 * license-expired text rather than one named after itself. The remaining twenty-nine codes all
 * share the single unexpected-status text. These include progress events such as SourceSelected,
 * FileDownloaded and ConnectingToHost, and failures such as NotEnoughSpaceLeft and
 * LicenseCheckFailed, so a user sees the same message for any of them.
 */
using System.Collections.Generic;
using Enterprise.Common.Localizing;

namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// Sealed subclass of EnumLocalizer whose only override is the dictionary builder; everything
    /// else about localizing is inherited.
    /// </summary>
    public sealed class UpdateResultCodeLocalizer : EnumLocalizer<UpdateResultCode>
    {
        /// <summary>
        /// Builds a fresh dictionary on every call: sixty-five entries, so sixty-five resource
        /// lookups, twenty-nine of which repeat the same unexpected-status lookup. A collection
        /// initializer calls Add for each entry. Listing a code twice therefore compiles but throws
        /// ArgumentException when this method runs. When adding a code, check that it is not
        /// already present further down the list. A code left out simply has no entry in the
        /// returned dictionary.
        /// </summary>
        public override IDictionary<UpdateResultCode, string> GetLocalizedValuesDictionary(IResourceProvider resourceProvider)
        {
            // The group a code belongs to depends only on which resource method its entry calls,
            // not on where the line sits. For example, NotEnoughSpaceLeft shows the
            // unexpected-status text while OutOfDiskSpace, just above it, has its own. To give a
            // code a specific message, point its entry at another resource method; reordering
            // lines changes nothing, because lookups ignore insertion order. The trailing comma
            // after the last entry is allowed by the C# initializer syntax.
            return new Dictionary<UpdateResultCode, string>
            {
                {UpdateResultCode.NoError, resourceProvider.GetString_Updater_NoError()},
                {UpdateResultCode.FailedToCreateFolder, resourceProvider.GetString_Updater_FailedToCreateFolder()},
                {UpdateResultCode.NotEnoughPermissions, resourceProvider.GetString_Updater_NotEnoughPermissions()},
                {UpdateResultCode.NoSuchFileOrDirectory, resourceProvider.GetString_Updater_NoSuchFileOrDirectory()},
                {UpdateResultCode.NoSourceFile, resourceProvider.GetString_Updater_NoSourceFile()},
                {UpdateResultCode.UrlsExhausted, resourceProvider.GetString_Updater_UrlsExhausted()},
                {UpdateResultCode.NothingToUpdate, resourceProvider.GetString_Updater_NothingToUpdate()},
                {UpdateResultCode.NotAllComponentsAreUpdated, resourceProvider.GetString_Updater_NotAllComponentsAreUpdated()},
                {UpdateResultCode.ComponentRejectedByProduct, resourceProvider.GetString_Updater_ComponentRejectedByProduct()},
                {UpdateResultCode.WrongKey, resourceProvider.GetString_Updater_WrongKey()},
                {UpdateResultCode.InvalidSignature, resourceProvider.GetString_Updater_InvalidSignature()},
                {UpdateResultCode.GenericFileOperationFailure, resourceProvider.GetString_Updater_GenericFileOperationFailure()},
                {UpdateResultCode.Cancelled, resourceProvider.GetString_Updater_Cancelled()},
                {UpdateResultCode.CurrentVersionIsNewer, resourceProvider.GetString_Updater_CurrentVersionIsNewer()},
                {UpdateResultCode.NoReservedUpdateDescription, resourceProvider.GetString_Updater_NoReservedUpdateDescription()},
                {UpdateResultCode.UpdateDescriptionDamaged, resourceProvider.GetString_Updater_UpdateDescriptionDamaged()},
                {UpdateResultCode.InternalError, resourceProvider.GetString_Updater_InternalError()},
                {UpdateResultCode.DownloadError, resourceProvider.GetString_Updater_DownloadError()},
                {UpdateResultCode.RemoteHostHasClosedConnection, resourceProvider.GetString_Updater_RemoteHostHasClosedConnection()},
                {UpdateResultCode.DownloadTimeout, resourceProvider.GetString_Updater_DownloadTimeout()},
                {UpdateResultCode.FtpAuthorizationError, resourceProvider.GetString_Updater_FtpAuthorizationError()},
                {UpdateResultCode.ProxyAuthorizationError, resourceProvider.GetString_Updater_ProxyAuthorizationError()},
                {UpdateResultCode.DnsCantResolveName, resourceProvider.GetString_Updater_DnsCantResolveName()},
                {UpdateResultCode.CantConnectAdminServer, resourceProvider.GetString_Updater_CantConnectAdminServer()},
                {UpdateResultCode.RetranslationSuccessful, resourceProvider.GetString_Updater_RetranslationSuccessful()},
                {UpdateResultCode.NoOperationRequested, resourceProvider.GetString_Updater_NoOperationRequested()},
                {
                    UpdateResultCode.UpdateSuccessfulRetranslationFailed,
                    resourceProvider.GetString_Updater_UpdateSuccessfulRetranslationFailed()
                },
                {UpdateResultCode.CantConnectInetServer, resourceProvider.GetString_Updater_CantConnectInetServer()},
                {UpdateResultCode.BasesCheckFailed, resourceProvider.GetString_Updater_BasesCheckFailed()},
                {UpdateResultCode.ServerAuthentificationError, resourceProvider.GetString_Updater_ServerAuthentificationError()},
                {UpdateResultCode.CantConnectToProxy, resourceProvider.GetString_Updater_CantConnectToProxy()},
                {UpdateResultCode.DnsCantResolveProxy, resourceProvider.GetString_Updater_DnsCantResolveProxy()},
                {UpdateResultCode.BasesNotConsistentAfterUpdate, resourceProvider.GetString_Updater_BasesNotConsistentAfterUpdate()},
                {UpdateResultCode.LicenseViolation, resourceProvider.GetString_Updater_LicenseExpired()},
                {UpdateResultCode.BasesUpdateFailed, resourceProvider.GetString_Updater_BasesUpdateFailed()},
                {UpdateResultCode.OutOfDiskSpace, resourceProvider.GetString_Updater_OutOfDiskSpace()},
                {UpdateResultCode.NotEnoughSpaceLeft, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.AdminKitFailure, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.AdminKitWrongReceiverId, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.AdminKitServerBusy, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.AdminKitConnectionError, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.AdminKitConnectionNagentError, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.AdminKitConnectionServerError, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.AdminKitCannotConnectToServer, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.DnsWrongArguments, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.AdminKitErrorInOperation, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.AdminKitUnknownError, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.LicenseCheckFailed, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.SourceSelected, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.AdminKitSourceSelected, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.ProxyServerSelected, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.DownloadFileStarted, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.FileDownloaded, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.NewFileInstalled, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.FileUpdated, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.FileRolledBack, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.TaskStarted, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.StartInstallFilesForUpdate, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.StartInstallFilesForRetranslation, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.StartCopyFilesForRollback, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.DnsNameResolved, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.ComponentIsNotUpdated, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.GeneratingFileListToDownload, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.ComponentIsNotRetranslated, resourceProvider.GetString_Updater_UnexpectedStatus()},
                {UpdateResultCode.ConnectingToHost, resourceProvider.GetString_Updater_UnexpectedStatus()},
            };
        }
    }
}
