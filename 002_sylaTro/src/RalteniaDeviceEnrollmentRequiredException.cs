/*
 * Signals that this machine is not enrolled for a given company id and API code. It keeps both
 * values for handlers, and any existing InvalidOperationException catch still catches it.
 */
using System;

public sealed class RalteniaDeviceEnrollmentRequiredException : InvalidOperationException
{
    public RalteniaDeviceEnrollmentRequiredException(string companyId, string apiCode)
        : base("Este equipo no está enrolado en RALTENIA App Security para " + companyId + "/" + apiCode + ".")
    {
        CompanyId = companyId;
        ApiCode = apiCode;
    }

    public string CompanyId { get; private set; }
    public string ApiCode { get; private set; }
}
