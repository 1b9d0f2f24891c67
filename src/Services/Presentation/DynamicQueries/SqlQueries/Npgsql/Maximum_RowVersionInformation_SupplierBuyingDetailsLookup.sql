SELECT int8send(MAX(('x' || lpad(encode("Temp"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "MaxChangeCtr", COUNT(*)::int AS "TableRowCount"
FROM (SELECT s."SupplierId" AS "Id", s."TaxCodeId", s."FreightTaxCodeId", s."UseSupplierTaxCode",
       s."ExpenseAccountId", s."CommentId", s."ShippingMethodId", s."CreditLimit",
       s."IsReportable", s."TaxablePaymentsReporting", s."Memo",
       GREATEST(c."ChangeCtr", s."ChangeCtr") AS "ChangeCtr"
FROM "SupplierBuyingDetails" s
JOIN "Card" c ON c."RecordID" = s."SupplierId") AS "Temp"
