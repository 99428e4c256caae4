/// <summary>
/// Transaction errors start with SKErrorUnknown at 0; SKErrorNone comes last at 8, not at zero.
/// </summary>
public enum IOSTransactionErrorCode
{
	SKErrorUnknown,
	SKErrorClientInvalid,
	SKErrorPaymentCancelled,
	SKErrorPaymentInvalid,
	SKErrorPaymentNotAllowed,
	SKErrorStoreProductNotAvailable,
	SKErrorPaymentNoPurchasesToRestore,
	SKErrorPaymentServiceNotInitialized,
	SKErrorNone
}
