SELECT s."SupplierId" AS "Id", s."TaxCodeId", s."FreightTaxCodeId", s."UseSupplierTaxCode",
       s."ExpenseAccountId", s."CommentId", s."ShippingMethodId", s."CreditLimit",
       s."IsReportable", s."TaxablePaymentsReporting", s."Memo",
       GREATEST(c."ChangeCtr", s."ChangeCtr") AS "ChangeCtr"
FROM "SupplierBuyingDetails" s
JOIN "Card" c ON c."RecordID" = s."SupplierId"
