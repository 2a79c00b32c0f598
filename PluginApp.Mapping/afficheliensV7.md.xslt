<?xml version="1.0" encoding="utf-8"?>
<!-- Shows the links of a mapping stylesheet: for each element or attribute that it writes, the
     source path (select) that feeds it. The Mapping plug-in passes the mapping's name. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:param name="mappingName"/>
  <xsl:template match="/">
    <html>
      <head>
        <title><xsl:value-of select="$mappingName"/></title>
      </head>
      <body>
        <h1><xsl:value-of select="$mappingName"/></h1>
        <table border="1">
          <tr><th>Target</th><th>Source</th></tr>
          <xsl:for-each select="//xsl:value-of | //xsl:copy-of">
            <tr>
              <td>
                <xsl:for-each select="ancestor::*[not(self::xsl:*) or self::xsl:element or self::xsl:attribute]">
                  <xsl:text>/</xsl:text>
                  <xsl:choose>
                    <xsl:when test="self::xsl:attribute">@<xsl:value-of select="@name"/></xsl:when>
                    <xsl:when test="self::xsl:element"><xsl:value-of select="@name"/></xsl:when>
                    <xsl:otherwise><xsl:value-of select="name()"/></xsl:otherwise>
                  </xsl:choose>
                </xsl:for-each>
              </td>
              <td><xsl:value-of select="@select"/></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
