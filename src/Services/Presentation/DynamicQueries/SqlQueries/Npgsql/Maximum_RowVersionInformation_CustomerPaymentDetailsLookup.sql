SELECT int8send(MAX(('x' || lpad(encode("Temp"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "MaxChangeCtr", COUNT(*)::int AS "TableRowCount"
FROM (SELECT c."RecordID" AS "Id", GREATEST(c."ChangeCtr", p."ChangeCtr") AS "ChangeCtr",
       p."PaymentMethodId", p."Notes", p."CardName", p."BankNumber", p."AccountNumber", p."AccountName",
       p."ChequeNumber", p."AuthorisationCode", p."CardNumber"
FROM "Card" c
JOIN "PaymentDetails" p ON p."RecordID" = c."PaymentDetailsId"
WHERE c."CardType" = 15) AS "Temp"
