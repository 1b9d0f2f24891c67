SELECT int8send(MAX(('x' || lpad(encode("Temp"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "MaxChangeCtr", COUNT(*)::int AS "TableRowCount"
FROM (SELECT c."RecordID" AS "Id", c."CardIdentifier" AS "Identifier",
       CASE WHEN c."IsIndividual" THEN c."Name" ELSE c."CompanyName" END AS "Name",
       CASE WHEN c."IsIndividual" THEN c."Name2" END AS "FirstName",
       c."CardType", c."IsIndividual", c."IsVisible" AS "IsActive",
       COALESCE(b."CurrentBalance", 0) AS "CurrentBalance", c."ForeignCurrencyId",
       GREATEST(c."ChangeCtr", b."ChangeCtr") AS "ChangeCtr"
FROM "Card" c
LEFT JOIN "CardBalanceAndHistory" b ON b."CardId" = c."RecordID") AS "Temp"
