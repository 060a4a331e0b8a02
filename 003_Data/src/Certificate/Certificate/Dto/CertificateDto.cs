/*
 * Certificate list row; Dapper fills properties by column name, and the base query selects no
 * TotalCount.
 */
using System;
using Model.Certificate;
using Framework;

namespace Data.Certificate.Certificate.Dto;

public class CertificateDto
{
    public int TotalCount { get; set; }
    public int CertificateId { get; set; }
    public string Title { get; set; }
    public string TermTitle { get; set; }
    public string TermCode { get; set; }
    public DateTime CreateDateTime { get; set; }
}
