SELECT b."RecordID" AS "Id", b."Description" AS "InvoiceNumber", b."ReferenceForCard" AS "CustomerPONumber",
       b."CardId", b."DateOccurred", b."CachedAmount" + b."CachedTaxAmount" AS "TotalAmount",
       b."CachedAmount" + b."CachedTaxAmount" - b."AppliedAmount" AS "BalanceDue",
       b."SourceSaleOrderId" AS "SaleOrderId", b."ChangeCtr"
FROM "BusinessEvent" b
WHERE b."Type" = 6 AND b."RecordID" = {0}
