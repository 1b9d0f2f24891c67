SELECT int8send(MAX(('x' || lpad(encode("Temp"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "MaxChangeCtr", COUNT(*)::int AS "TableRowCount"
FROM (SELECT s."CustomerId" AS "Id", GREATEST(s."ChangeCtr", t."ChangeCtr") AS "ChangeCtr",
       t."PaymentType", t."NumberOfDaysForDiscount", t."NumberOfDaysForBalanceDue",
       t."DiscountForEarlyPayment", t."ChargeForLatePayment"
FROM "CustomerSellingDetails" s
JOIN "Term" t ON t."RecordID" = s."TermsId") AS "Temp"
