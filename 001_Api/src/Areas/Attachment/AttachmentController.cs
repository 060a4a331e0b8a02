/*
 * Moves files between clients, an FTP store and the attachment-file records, and serves video
 * details. Upload and delete both validate ids and pick the required permission from the parent
 * and entity type pair. Both touch the FTP store before the database: upload writes the file under
 * a generated name and then records it, while delete removes the FTP copy and then the record.
 * Each logs an activity message only on success. The video endpoints check their input, and some
 * also check lesson access or module state, before handing off to the attachment service.
 */
using Api.Utility.BranchSetting;
using FluentFTP;
using Framework.Attributes;
using Framework.Base;
using Framework.Enums;
using Framework.FTP;
using Framework.FTP.Request;
using Framework.Utility;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using Model.Attachment;
using System;
using System.IO;
using Service.Attachment.AttachmentFile;
using Service.Attachment.AttachmentFile.Request;
using Framework.Log;
using Framework.Log.Request;

namespace Api.Areas.Attachment;

/// <summary>
/// کنترلر مربوط به اتچمنت
/// </summary>
[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class AttachmentController : BaseApi
{
    /// <summary>
    /// Handles attachment-file records. FTP storage is handled separately by an FtpManager created
    /// on each request.
    /// </summary>
    private readonly IAttachmentFileService _attachmentFileService;

    public AttachmentController(IAttachmentFileService attachmentFileService) : base()
    {
        _attachmentFileService = attachmentFileService;
    }

    /// <summary>
    /// Expects a multipart form with the file plus parent and entity type and id. On success it
    /// returns the new record, filled with the original name, extension, size and CDN URL.
    /// </summary>
    [HttpPost("UploadFile")]
    public IActionResult UploadFile([FromForm] FileUploadRequest request)
    {
        #region Validation

        // Every id must be positive and the file must have a name.
        if (request.File is null || string.IsNullOrEmpty(request.File.FileName) || request.ParentEntityTypeId <= 0 || request.ParentEntityId <= 0 || request.EntityTypeId <= 0)
        {
            return BaseResult(new()
            {
                MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Active_BadRequest)
            });
        }

        // A name with no extension, such as "README", yields an empty extension and is rejected,
        // because the stored name is built from that extension.
        if (string.IsNullOrWhiteSpace(Path.GetExtension(request.File.FileName)))
        {
            return BaseResult(new()
            {
                MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Active_BadRequest)
            });
        }

        // Permission depends on the pair. Under a Branch parent, a Branch entity needs
        // ManageCourseBanner and a User entity needs ManageUserPhotos, both checked on the
        // caller's branch. Under a PresentedCourse parent, Chapter, Section, Assignment,
        // Attachment and User each map to their own operation, checked on ParentEntityId. Any
        // other pair gives false, for example parent Branch with entity Section.
        bool hasAccess = request.ParentEntityTypeId switch
        {
            (int)EEntityType.Branch =>
                       request.EntityTypeId == (int)EEntityType.Branch ?
                           HasAccess(BaseRequest.BranchId, EEntityType.Branch, Framework.Enums.EOperation.ManageCourseBanner)
                           : request.EntityTypeId == (int)EEntityType.User && HasAccess(BaseRequest.BranchId, EEntityType.Branch, Framework.Enums.EOperation.ManageUserPhotos),

            (int)EEntityType.PresentedCourse =>
                       request.EntityTypeId == (int)EEntityType.Chapter ?
                           HasAccess(request.ParentEntityId, EEntityType.PresentedCourse, Framework.Enums.EOperation.ChapterAttachment)
                       : request.EntityTypeId == (int)EEntityType.Section ?
                           HasAccess(request.ParentEntityId, EEntityType.PresentedCourse, Framework.Enums.EOperation.ManageSectionImageContentsFrontend)
                       : request.EntityTypeId == (int)EEntityType.Assignment ?
                           HasAccess(request.ParentEntityId, EEntityType.PresentedCourse, Framework.Enums.EOperation.EditAssignment)
                       : request.EntityTypeId == (int)EEntityType.Attachment ?
                           HasAccess(request.ParentEntityId, EEntityType.PresentedCourse, Framework.Enums.EOperation.EditLessonAttachments)
                           : request.EntityTypeId == (int)EEntityType.User &&
                             HasAccess(request.ParentEntityId, EEntityType.PresentedCourse, Framework.Enums.EOperation.ManageUserPhotos),

            _ => false
        };

        if (!hasAccess)
        {
            return AccessDenyResult();
        }
        #endregion

        // Host, user name and password are read from the cached definitions on every request; no
        // connection is kept between requests.
        var ftpManager = new FtpManager(GetCacheDefinition(DefinitionConstant.FileTransferProtocolHost),
            GetCacheDefinition(DefinitionConstant.FileTransferProtocolUserName),
            GetCacheDefinition(DefinitionConstant.FileTransferProtocolPassword));

        // A new GUID plus the original extension gives a clash-free server name: "photo.JPG"
        // becomes "<guid>.JPG". The client's name survives only in the record.
        string newFileName = Guid.NewGuid() + Path.GetExtension(request.File.FileName);

        // The file is stored under the caller's branch id. DeleteFile later uses the same branch
        // id and the stored ContentName to find it.
        var result = ftpManager.UploadFile(request.File.OpenReadStream(), BaseRequest.BranchId, newFileName);

        // Any status other than Success stops here, before a database record is created.
        if (result != FtpStatus.Success)
        {
            return BaseResult(new(GenerateMessageResponse(EBaseMessageStatusCode.Active_CanNotTransferFile)));
        }


        // FileTitle and ContentName both hold the generated server name. DeleteFile passes
        // ContentName to the FTP store, so it must keep matching the stored file. FileName keeps
        // the client's original name.
        var addAttachmentFileResponse = _attachmentFileService.AddAttachmentFile(
            new(BaseRequest)
            {
                AttachmentFile = new AttachmentFile
                {
                    FileName = request.File.FileName,
                    FileTitle = newFileName,
                    FileSize = request.File.Length,
                    ContentName = newFileName,
                    MimeType = request.File.ContentType,
                    UserId = BaseRequest.CurrentUser.UserId,
                    AttachmentFileType = 0,
                    IsPublic = false,
                    IsCompleted = false,
                    CreateDateTime = DateTime.Now,
                    OrderIndex = 0,
                    StartPageNumber = 0,
                    Duration = 0
                }
            });

        // A non-positive id means no record was added. The service response is returned as is,
        // with no URL and no activity log.
        if (addAttachmentFileResponse.AttachmentFileId <= 0) 
        {
            return BaseResult(addAttachmentFileResponse);
        }

        addAttachmentFileResponse.FileName = request.File.FileName;
        // Path.GetExtension keeps the dot, so ".JPG" becomes "JPG".
        addAttachmentFileResponse.Extension = Path.GetExtension(newFileName).Replace(".", "");
        addAttachmentFileResponse.FileSize = request.File.Length;
        // The public URL is built from the branch id, the CDN base URL definition and the
        // generated name.
        addAttachmentFileResponse.Url = Converter.GenerateUrlByCdnUrlAndBranchId(BaseRequest.BranchId, GetCacheDefinition(DefinitionConstant.CdnUrl), newFileName);

        // The activity log is sent only once the record exists, and the new attachment id serves
        // as its entity.
        Rabbit.CreateActivityLog(BaseRequest, new ActivityLogRequest
        {
            ActivityLogType = ERabbitMqActivityLogType.UploadFile,
            EntityType = ERabbitMqEntityTypeActivityLog.AttachmentFile,
            TemplateId = 475,
            EntityId = addAttachmentFileResponse.AttachmentFileId
        }, addAttachmentFileResponse.AttachmentFileId);

        return BaseResult(addAttachmentFileResponse);
    }
    /// <summary>
    /// Removes the FTP copy first and the database record second. If the FTP delete fails, the
    /// record is left untouched.
    /// </summary>
    [HttpPost("DeleteFile")]
    public IActionResult DeleteFile([FromBody] DeleteAttachmentFileRequest request)
    {
        #region Validation

        // All four ids must be positive.
        if (request.AttachmentFileId <= 0 || request.ParentEntityTypeId <= 0 || request.ParentEntityId <= 0 || request.EntityTypeId <= 0)
        {
            return BaseResult(new()
            {
                MessageResponse = Framework.MessageResponse.FindMessage(EBaseMessageStatusCode.Active_BadRequest)
            });
        };

        // This map is narrower than the upload map. Under a Branch parent, only a Branch entity
        // passes, with ManageCourseBanner. Under a PresentedCourse parent, User is not listed and
        // gives false. Each course operation is checked on ParentEntityId.
        bool hasAccess = request.ParentEntityTypeId switch
        {
            (int)EEntityType.Branch =>
                       request.EntityTypeId == (int)EEntityType.Branch &&
                           HasAccess(BaseRequest.BranchId, EEntityType.Branch, Framework.Enums.EOperation.ManageCourseBanner),

            (int)EEntityType.PresentedCourse =>
                       request.EntityTypeId == (int)EEntityType.Chapter ?
                           HasAccess(request.ParentEntityId, EEntityType.PresentedCourse, Framework.Enums.EOperation.DeleteChapterAttachment)
                       : request.EntityTypeId == (int)EEntityType.Section ?
                           HasAccess(request.ParentEntityId, EEntityType.PresentedCourse, Framework.Enums.EOperation.DeleteSectionImageContentsFrontend)
                       : request.EntityTypeId == (int)EEntityType.Assignment ?
                           HasAccess(request.ParentEntityId, EEntityType.PresentedCourse, Framework.Enums.EOperation.DeleteAssignmentAttachment)
                           : request.EntityTypeId == (int)EEntityType.Attachment &&
                             HasAccess(request.ParentEntityId, EEntityType.PresentedCourse, Framework.Enums.EOperation.DeleteLessonAttachments),

            _ => false
        };

        if (!hasAccess)
        {
            return AccessDenyResult();
        }

        #endregion

        var ftpManager = new FtpManager(GetCacheDefinition(DefinitionConstant.FileTransferProtocolHost),
            GetCacheDefinition(DefinitionConstant.FileTransferProtocolUserName),
            GetCacheDefinition(DefinitionConstant.FileTransferProtocolPassword));

        // The record is read first to get ContentName, the server name the file was uploaded with.
        var getAttachmentFile = _attachmentFileService.GetAttachmentFile(new(BaseRequest)
        {
            AttachmentFileId = request.AttachmentFileId
        });

        // With no record there is nothing to delete on the FTP store, so the call returns
        // NotFoundFile.
        if (getAttachmentFile.AttachmentFile == null)
        {
            return BaseResult(new()
            {
                MessageResponse = Framework.MessageResponse.FindMessage(EBaseMessageStatusCode.Active_NotFoundFile)
            });
        }

        // Uses the caller's branch id, matching the place where UploadFile stored the file.
        var result = ftpManager.DeleteFile(BaseRequest.BranchId, getAttachmentFile.AttachmentFile.ContentName);

        // A failed FTP delete is reported as CanNotTransferFile, and the database is not touched.
        if (!result)
        {
            return BaseResult(new()
            {
                MessageResponse = Framework.MessageResponse.FindMessage(EBaseMessageStatusCode.Active_CanNotTransferFile)
            });
        }
        var getDeleteAttachmentFileResponse = _attachmentFileService.DeleteAttachmentFile(new(BaseRequest)
        {
            ParentEntityTypeId = request.ParentEntityTypeId,
            ParentEntityId = request.ParentEntityId,
            EntityTypeId = request.EntityTypeId,
            AttachmentFileId = request.AttachmentFileId
        });

        // The activity log is sent only when the service reports success.
        if (getDeleteAttachmentFileResponse.MessageResponse.Success)
        {
            Rabbit.CreateActivityLog(BaseRequest, new ActivityLogRequest
            {
                ActivityLogType = ERabbitMqActivityLogType.DeleteFile,
                EntityType = ERabbitMqEntityTypeActivityLog.AttachmentFile,
                TemplateId = 487,
                EntityId = request.AttachmentFileId
            }, request.AttachmentFileId);
        }
        return BaseResult(getDeleteAttachmentFileResponse);
    }

    [HttpGet("GetVideoDetail")]
    public IActionResult GetVideoDetail(int presentedLessonId, int sectionDetailId)
    {
        // Both ids must be positive before the access check runs.
        if (sectionDetailId <= 0 || presentedLessonId <= 0)
        {
            return BaseResult(new(GenerateMessageResponse(EBaseMessageStatusCode.Active_BadRequest)));
        }

        if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson, Framework.Enums.EOperation.ViewLessonRelatedVideo))
        {
            return AccessDenyResult();
        }

        var response = _attachmentFileService.GetVideoDetail(new(BaseRequest, presentedLessonId, sectionDetailId));

        return BaseResult(response);
    }
    [HttpPost("CompleteVideo")]
    public IActionResult CompleteVideo(CompleteVideoRequest request)
    {
        // The lesson id is looked up from the attachment rather than taken from the client. The
        // access check below therefore applies to the lesson the file belongs to, and the same id
        // is passed on to the service.
        var presentedLessonId = _attachmentFileService.FindAttachmentPresentedLessonId(request.AttachmentFileId);

        if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson, Framework.Enums.EOperation.ViewLessonRelatedVideo))
        {
            return AccessDenyResult();
        }

        var response = _attachmentFileService.CompleteVideo(new(BaseRequest, request.AttachmentFileId, presentedLessonId));

        return BaseResult(response);
    }

    [HttpGet("GetVideoDetailFromContentRepository")]
    public IActionResult GetVideoDetailFromContentRepository(int? presentedLessonId, int? sectionDetailId)
    {
        // The module check runs first, so a disabled LearningToolsModule answers access denied
        // even for bad input.
        if (IsModuleDisabled(EModules.LearningToolsModule, BaseRequest.BranchId))
        {
            return AccessDenyResult();
        }

        // Only missing values are rejected; any supplied number, including zero, goes on to the
        // service.
        if (!sectionDetailId.HasValue ||
            !presentedLessonId.HasValue)
        {
            return BaseResult(new(GenerateMessageResponse(EBaseMessageStatusCode.Active_BadRequest)));
        }

        var response = _attachmentFileService.GetVideoDetailFromContentRepository(new(BaseRequest, presentedLessonId.Value, sectionDetailId.Value));

        return BaseResult(response);
    }

    [HttpGet("GetFreeAttachmentFile")]
    public IActionResult GetFreeAttachmentFile(int? presentedLessonId, int? sectionDetailId)
    {
        // Rejects the request when either id is missing, then hands both ids to the service.
        if (!sectionDetailId.HasValue ||
            !presentedLessonId.HasValue)
        {
            return BaseResult(new(GenerateMessageResponse(EBaseMessageStatusCode.Active_BadRequest)));
        }
        var response = _attachmentFileService.GetFreeAttachmentFile(new(BaseRequest, presentedLessonId.Value, sectionDetailId.Value));

        return BaseResult(response);
    }
}
