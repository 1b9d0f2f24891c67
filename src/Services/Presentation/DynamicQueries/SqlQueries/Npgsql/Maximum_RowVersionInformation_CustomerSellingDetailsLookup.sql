SELECT int8send(MAX(('x' || lpad(encode("Temp"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "MaxChangeCtr", COUNT(*)::int AS "TableRowCount"
FROM (SELECT s."CustomerId" AS "Id", s."TaxCodeId", s."FreightTaxCodeId", s."UseCustomerTaxCode",
       s."IncomeAccountId", s."SalesPersonId", s."CommentId", s."ShippingMethodId", s."PriceLevelId",
       s."CreditLimit", s."IsOnHold", s."Memo",
       GREATEST(c."ChangeCtr", s."ChangeCtr") AS "ChangeCtr"
FROM "CustomerSellingDetails" s
JOIN "Card" c ON c."RecordID" = s."CustomerId") AS "Temp"
